/*
 * Drives the whole game through Host: each fact starts a fresh GrayGame, feeds keys and axes,
 * ticks at 60 frames a second and then reads the scene, the player, the game state and the HUD.
 * Hold adds one release frame after the held seconds, and Press is one held frame plus that
 * release frame. The expected positions and stamina count those extra frames. Settings are static
 * and are saved to a folder, so one fact loads a second copy of the assembly to read them back.
 */
using System.IO;
using System.Linq;
using System.Runtime.Loader;
using DeadYet;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;

namespace DeadYet.Tests
{
    /// <summary>The game's jobs, each through GrayGame and the host's tick.</summary>
    public class GameTests
    {
        [Fact]
        public void Start_LoadsTheData_AppliesSettings_BuildsTheSceneAndPlacesThePlayer()
        {
            var g = Host.Start();
            // A volume of 0 to 100 maps to a listener volume of at most 0.35: 100 gives 0.35.
            Assert.Equal(GraySettings.volume / 100f * 0.35f, AudioListener.volume, 4);
            // GameObject.Find skips inactive objects, so each of these names must exist and be
            // active.
            foreach (var name in new[] { "GD_PATH_1", "BLK_GATE_L", "WATER_SURFACE", "RAIL_7_R", "RAIL_BEAM_0", "LM_MENGPO", "tree_23", "flower_39", "LT_MOON" })
                Assert.NotNull(GameObject.Find(name));
            Assert.True(RenderSettings.fog);
            Assert.Equal(0.018f, RenderSettings.fogDensity);
            // Water must draw in the transparent queue with alpha 0.6, and the lantern material
            // needs emission on.
            var water = g.scene.materials["water"];
            Assert.Equal((int)RenderQueue.Transparent, water.renderQueue);
            Assert.Equal(0.6f, water.color.a, 4);
            Assert.True(g.scene.materials["lantern"].IsKeywordEnabled("_EMISSION"));
            // a sloped strip's pieces run from profile point to profile point: the bridge's two ramps meet at its crest
            foreach (var (name, end) in new[] { ("GD_BRIDGE", -1f), ("GD_BRIDGE_1", 1f) })
            {
                Transform t = GameObject.Find(name).transform;
                // Gives each ramp's end along its local z: the position plus the rotation times
                // half the length. It takes the back end (−1) of the first ramp and the front end
                // (+1) of the second.
                Vector3 crest = t.position + t.rotation * new Vector3(0, 0, end * t.localScale.z / 2);
                // Both ends must meet at the same z and height, so the two ramps join with no gap.
                Assert.Equal(-81f, crest.z, 3);
                Assert.Equal(2f - 0.8f, crest.y, 3);     // the deck's profile, less half its thickness
            }
            // the art layer over the graybox: the gate model in, the graybox tower hidden
            Assert.NotNull(GameObject.Find("SM_GM_Gate_01"));
            Assert.Null(GameObject.Find("BLK_GATE_TOWER"));
            // the player at the spawn facing its facing point (south); the camera behind and above
            Assert.Equal((0f, 28f, 0f), (g.player.docX, g.player.docY, g.player.docZ));
            Assert.Equal(180f, g.player.yawDeg, 3);
            Vector3 cam = GameObject.Find("Main Camera").transform.position;
            // The camera's z is past the player's 28, and the camera is higher than eye height.
            Assert.True(cam.z > 28f && cam.y > GrayPlayerController.EyeHeight);
        }

        [Fact]
        public void Walk_MovesRelativeToYaw_SprintDrainsStamina_FollowsTheGround()
        {
            var p = Host.Start().player;
            // Sets the player at doc (0, −42), looking toward (0, −100), so forward is −y.
            p.PlaceAt(new DocV3(0, -42, 0), new Vector2(0, -100));
            Host.Hold(1f, KeyCode.W);
            // The held frames cover 3.4 units: −42 − 3.4 = −45.4.
            Assert.Equal(-45.4f, p.docY, 2);
            // The height follows the terrain exactly at the new spot, and there the terrain is
            // below zero.
            Assert.Equal(p.world.GroundHeight(0, -45.4f), p.docZ, 4);
            Assert.True(p.docZ < 0f);
            Host.Hold(1f, KeyCode.D);                 // facing south, right is west
            // Right of south is west, so x drops from 0 to −3.4 at the same walking speed.
            Assert.Equal(-3.4f, p.docX, 2);
            // An axis value of 0.1 is inside the dead zone, so half a second of it moves nothing.
            Input.SetAxis("Horizontal", 0.1f);          // inside the dead zone
            Host.Run(0.5f);
            Input.SetAxis("Horizontal", 0f);
            Assert.Equal(-3.4f, p.docX, 2);
            p.stamina = 50f;
            // Sprinting covers 6 units in the second (−45.4 to −51.4), and 60 frames drain 9
            // stamina, 0.15 a frame.
            Host.Hold(1f, KeyCode.UpArrow, KeyCode.LeftShift);
            Assert.Equal(-51.4f, p.docY, 2);
            Assert.Equal(41.07f, p.stamina, 2);        // 41, and the released frame's regen
            // With regen paused, the walk and its release frame add nothing, so stamina stays at
            // 41.07.
            p.regenPaused = true;
            Host.Hold(1f, KeyCode.W);
            Assert.Equal(41.07f, p.stamina, 2);
            p.regenPaused = false;
            // The Vertical axis walks like W, 3.4 units more to −58.2. Walking without sprint
            // regains 4 stamina a second: 41.07 to 45.07.
            Input.SetAxis("Vertical", 1f);
            Host.Run(1f);
            Input.SetAxis("Vertical", 0f);
            Assert.Equal(45.07f, p.stamina, 2);
            Assert.Equal(-58.2f, p.docY, 2);
            Host.Run(1f);                               // standing still regenerates too
            Assert.Equal(49.07f, p.stamina, 2);
        }

        [Fact]
        public void Walls_BlockTheWalk_UnlessHighInAHop()
        {
            var p = Host.Start().player;
            // Sets the player just north of the bank's barrier, facing south.
            p.PlaceAt(new DocV3(-8, -65, 0), new Vector2(-8, -100));
            Host.Hold(1f, KeyCode.W);
            Assert.Equal(-66f, p.docY, 2);            // the bank's barrier, north face at y=-66.4, less the radius
            // A hop while walking carries the player over the barrier: y passes −67, the hop has
            // ended (jumpOff is 0) and the player rests on the river at −1.6.
            Host.Hold(0.6f, KeyCode.W, KeyCode.Space);
            Assert.True(p.docY < -67f);
            Assert.Equal(0f, p.jumpOff);
            Assert.Equal(-1.6f, p.docZ, 4);            // down on the river
            Host.Press(KeyCode.Space);                 // a hop from standing still
            Host.Run(0.25f);
            // A hop from standing still lifts the player more than half a unit above the river's
            // −1.6 within a quarter second.
            Assert.True(p.docZ > -1.1f);
        }

        [Fact]
        public void Look_MouseAndPad_ClampPitch_WithDeadZone_AndTheTwoViews()
        {
            var g = Host.Start();
            var p = g.player;
            float yaw = p.yawDeg;
            // A pad value of 0.1 is inside the dead zone, so half a second leaves the yaw
            // unchanged.
            Input.SetAxis("LookX", 0.1f);
            Host.Run(0.5f);
            Assert.Equal(yaw, p.yawDeg);
            Input.SetAxis("LookX", 1f);
            Host.Run(1f);
            Input.SetAxis("LookX", 0f);
            // Full pad deflection for one second turns the view 110 degrees.
            Assert.Equal(yaw + 110f, p.yawDeg, 2);
            // One frame of large mouse movement must stop at the 85-degree pitch limit.
            Input.SetAxis("Mouse Y", -100f);
            Host.Run(Host.Frame);
            Input.SetAxis("Mouse Y", 0f);
            Assert.Equal(85f, p.pitchDeg);

            Transform cam = GameObject.Find("Main Camera").transform;
            Vector3 eye = GrayCoords.ToUnity(p.docX, p.docY, p.docZ + GrayPlayerController.EyeHeight);
            Assert.True((cam.position - eye).magnitude > 3f);     // third person: on the boom
            // V switches to first person, which puts the camera exactly at the eye point.
            Host.Press(KeyCode.V);
            Assert.True(p.firstPerson);
            Assert.Equal(eye, cam.position);
        }

        [Fact]
        public void Stamina_SoupRefillsOnlyWithASoup_RefillNeedsNone()
        {
            var p = Host.Start().player;
            p.stamina = 30f;
            Host.Press(KeyCode.Q);
            // One soup refills stamina to 100 and uses up one of the starting soups.
            Assert.Equal((100f, GrayGame.StartingSoups - 1), (p.stamina, p.soups));
            for (int i = 1; i < GrayGame.StartingSoups; i++) Host.Press(KeyCode.Q);
            p.stamina = 30f;
            Host.Press(KeyCode.Q);
            Assert.Equal(0, p.soups);
            Assert.Equal(30.13f, p.stamina, 2);        // two idle frames' regen, no soup
            p.stamina = 10f;
            // Refill tops stamina up with no soup.
            p.Refill();
            Assert.Equal(100f, p.stamina);
        }

        [Fact]
        public void Triggers_FireAsThePlayerWalks_AndAddTheirFlags()
        {
            var g = Host.Start();
            // Three seconds of walking from the spawn reach the gate trigger but not the path
            // trigger. Three more seconds reach the path.
            Host.Hold(3f, KeyCode.W);
            Assert.Contains("TR_GATE", g.state.flags);
            Assert.DoesNotContain("TR_PATH", g.state.flags);
            Host.Hold(3f, KeyCode.W);
            Assert.Contains("TR_PATH", g.state.flags);
        }

        [Fact]
        public void Quests_StepsFromFlags_FinishShownOnTheHud()
        {
            var g = Host.Start();
            var road = g.state.quests.Single(q => q.id == "Q_ROAD");
            Host.Hold(3f, KeyCode.W);
            // The walk that raised the gate flag completes only the first of the three steps.
            Assert.Equal(new[] { true, false, false }, road.steps.Select(s => s.done));
            // After the teleport, a single frame completes the other steps and puts the finish
            // text on the toast.
            g.player.Teleport(-6, -14);
            Host.Run(Host.Frame);
            Assert.True(road.finished);
            Assert.Equal(road.doneText, g.hud.toast);
        }

        [Fact]
        public void Quests_FailFlag_FailsTheQuest_OnTheHud()
        {
            var g = Host.Start();
            // One frame at (−82, −30) is enough to raise the quest's fail flag.
            g.player.Teleport(-82, -30);
            Host.Run(Host.Frame);
            var road = g.state.quests.Single(q => q.id == "Q_ROAD");
            Assert.True(road.failed);
            Assert.Equal(road.failText, g.hud.toast);
        }

        [Fact]
        public void Gather_TakesThePointInReachOnce_NamesTheResource()
        {
            var g = Host.Start();
            // No gather point is in reach at the spawn, so F adds nothing.
            Host.Press(KeyCode.F);
            Assert.Empty(g.state.inv);
            g.player.Teleport(2, 3);
            Host.Press(KeyCode.F);
            Assert.Equal(1, g.state.inv["herb"]);
            Assert.Contains("彼岸草", g.hud.toast);
            // The same point cannot be gathered twice.
            Host.Press(KeyCode.F);
            Assert.Equal(1, g.state.inv["herb"]);
            g.player.Teleport(-2, -40);
            Host.Press(KeyCode.F);
            // The stone point at (−2, −40) gives 2 from one press.
            Assert.Equal(2, g.state.inv["stone"]);
        }

        [Fact]
        public void Boat_BoardsOnlyAtTheDock_EachEddyCostsOnce_LandsOnTheFarBank()
        {
            var g = Host.Start();
            var p = g.player;
            // Pressing E away from the dock leaves the player walking.
            Host.Press(KeyCode.E);
            Assert.Equal("walk", g.vehicle.mode);
            p.Teleport(-8, -66);
            Host.Press(KeyCode.E);
            Assert.Equal("boat", g.vehicle.mode);
            // While the player is on the boat, the player's own controls are off.
            Assert.False(p.controllable);
            Input.SetKey(KeyCode.D, true);
            Input.SetAxis("Horizontal", 1f);            // the engine's Horizontal axis follows D as well
            Host.Run(0.5f);
            Input.SetKey(KeyCode.D, false);
            Input.SetAxis("Horizontal", 0f);
            // Half a second of steering moves 3 units sideways, from −8 to −5, which is 6 units a
            // second.
            Assert.Equal(-5f, p.docX, 2);
            Host.Run(2.5f);                             // straight through the first eddy
            // Passing the first eddy costs 12 stamina once, and the boat is still under way.
            Assert.Equal(("boat", 88f), (g.vehicle.mode, p.stamina));
            Host.Run(1f);
            Assert.Equal("walk", g.vehicle.mode);
            Assert.True(p.controllable);
            // One more second lands the boat on the far bank at (−2, −92.5), at ground height −1,
            // and walking resumes.
            Assert.Equal((-2f, -92.5f, -1f), (p.docX, p.docY, p.docZ));
        }

        [Fact]
        public void Float_AtTheFloatPoint_RisesAndFallsOverSevenSeconds()
        {
            var g = Host.Start();
            var p = g.player;
            p.Teleport(4, -100);
            Host.Press(KeyCode.E);
            Assert.Equal("float", g.vehicle.mode);
            // The press already used two frames, so this reaches 3.5 seconds after boarding,
            // halfway through the seven. At that point the player is 20 units above the ground.
            Host.Run(3.5f - 2 * Host.Frame);
            Assert.InRange(p.docZ - p.world.GroundHeight(4, -100), 19.9f, 20.01f);
            // Four more seconds pass the seven-second end, and the player is walking again at the
            // ground's −1.
            Host.Run(4f);
            Assert.Equal("walk", g.vehicle.mode);
            Assert.Equal(-1f, p.docZ);
        }

        [Fact]
        public void Settings_KeysChangeVolumeAndQuality_KeptForTheNextStart()
        {
            Host.Start();
            GraySettings.SetVolume(95);
            // = raises the volume but clamps it at 100, which puts the listener at 0.35.
            Host.Press(KeyCode.Equals);
            Assert.Equal(100, GraySettings.volume);
            Assert.Equal(0.35f, AudioListener.volume, 4);
            // − lowers the volume by 10.
            Host.Press(KeyCode.Minus);
            Assert.Equal(90, GraySettings.volume);
            // A negative volume clamps to 0 and silences the listener.
            GraySettings.SetVolume(-5);
            Assert.Equal((0, 0f), (GraySettings.volume, AudioListener.volume));

            GraySettings.quality = "mid";
            // G cycles mid to high: full render scale and 4x antialiasing. One more cycle goes to
            // low: 0.375 scale and no antialiasing.
            Host.Press(KeyCode.G);
            Assert.Equal(("high", 1f, 4, "高（细腻）"), (GraySettings.quality, ScalableBufferManager.widthScaleFactor, QualitySettings.antiAliasing, GraySettings.QualityName()));
            GraySettings.CycleQuality();
            Assert.Equal(("low", 0.375f, 0, "低（流畅）"), (GraySettings.quality, ScalableBufferManager.widthScaleFactor, QualitySettings.antiAliasing, GraySettings.QualityName()));
            GraySettings.showKeys = false;
            GraySettings.Save();

            // the next start: a fresh copy of the program reading the same saved preferences
            var alc = new AssemblyLoadContext("next start", true);
            // A collectible load context loads the game assembly a second time, so its static
            // fields start fresh, as on a new launch.
            var asm = alc.LoadFromAssemblyPath(typeof(GraySettings).Assembly.Location);
            // The second copy has its own static Application. Its save folder is pointed at the
            // folder the first copy saved to before that copy's GraySettings is read.
            asm.GetType("UnityEngine.Application").GetProperty("persistentDataPath").SetValue(null, Application.persistentDataPath);
            var next = asm.GetType("DeadYet.GraySettings");
            // The values saved above come back: volume 0, low quality, key legend off.
            Assert.Equal(0, next.GetField("volume").GetValue(null));
            Assert.Equal("low", next.GetField("quality").GetValue(null));
            Assert.Equal(false, next.GetField("showKeys").GetValue(null));
            alc.Unload();
        }

        [Fact]
        public void Hud_TimedTextsClear_LegendAndTutorialFollowTheSettings()
        {
            GraySettings.showTutorial = true;
            var g = Host.Start();
            Assert.Equal(GrayHud.Tutorial, g.hud.hint);
            GraySettings.showKeys = true;
            // The legend reads showKeys each time it is asked, so changing the setting after start
            // changes the legend at once.
            Assert.Equal(GrayHud.Legend, g.hud.KeyLegend);
            GraySettings.showKeys = false;
            Assert.Equal("", g.hud.KeyLegend);
            g.hud.SetSubtitle("a", 1f);
            g.hud.Toast("b", 2f);
            Host.Run(1.5f);
            // After 1.5 seconds the one-second subtitle has cleared but the two-second toast has
            // not. One more second clears the toast.
            Assert.Equal(("", "b"), (g.hud.subtitle, g.hud.toast));
            Host.Run(1f);
            Assert.Equal("", g.hud.toast);
            GraySettings.showTutorial = false;
            // With the tutorial turned off, a fresh start shows no hint.
            Assert.Equal("", Host.Start().hud.hint);
        }

        [Fact]
        public void Art_ModelsOverTheGraybox_MaterialSeeds_AndFallbacks()
        {
            var g = Host.Start();
            Assert.NotNull(GameObject.Find("SM_HQ_Station_01"));
            Assert.Null(GameObject.Find("STN_ROOF"));                   // hidden, not deleted
            Transform arch = GameObject.Find("SM_CH_Arch_01").transform;   // its plaque where the temple's plaque stands
            // The arch model's first child must sit within 0.01 of the plaque's doc position.
            Assert.True((arch.GetChild(0).position - GrayCoords.ToUnity(-82f, -20.65f, 0.75f)).magnitude < 0.01f);
            // Hidden graybox parts keep their colliders.
            Assert.Contains("STN_POST_A", g.scene.collidersById.Keys);
            // Materials are shared, so the same instance comes back for a block and for each later
            // Get.
            Assert.Same(GrayMaterials.Get(GrayMaterials.Stone), GameObject.Find("BLK_GATE_L").GetComponent<MeshRenderer>().sharedMaterial);
            Assert.Same(GrayArt.Load("SM_GM_Gate_01"), GrayArt.Load("SM_GM_Gate_01"));
            Assert.Equal("TEX_GM_Plaque", GrayMaterials.Get(GrayMaterials.Plaque).GetTexture("_BaseMap").name);
            // A null graybox name falls back to Stone, and "GOLD_trim" maps to the shared Metal.
            Assert.Same(GrayMaterials.Get(GrayMaterials.Metal), GrayMaterials.FromGraybox("GOLD_trim"));
            Assert.Equal(0.75f, GrayMaterials.FromGraybox("gold").GetFloat("_Metallic"));
            Assert.Same(GrayMaterials.Get(GrayMaterials.Stone), GrayMaterials.FromGraybox(null));
            Assert.True(GrayMaterials.FromGraybox("lantern").IsKeywordEnabled("_EMISSION"));
            // models not in Resources: the graybox stays
            Assert.Null(GrayArt.PlayerMesh());
            Assert.Null(GrayArt.BoatMesh());
            Assert.Null(GrayArt.EnemyMesh("wraith"));

            // an NPC whose model is present: its graybox parts hidden under the model
            string assets = Host.NewDir();
            Directory.CreateDirectory(Path.Combine(assets, "Resources", "Art"));
            File.WriteAllText(Path.Combine(assets, "Resources", "Art", "SK_NPC_Mengpo_01.obj"), "");
            Application.dataPath = assets;
            var npc = new GameObject("NPC");
            new GameObject("Body").transform.SetParent(npc.transform, false);
            // An unknown NPC id applies nothing. The known id adds the model as a second child and
            // hides the graybox child.
            Assert.False(GrayArt.ApplyNpc(npc, "NPC_UNKNOWN", null));
            Assert.True(GrayArt.ApplyNpc(npc, "NPC_MP_001", null));
            Assert.False(npc.transform.GetChild(0).gameObject.activeSelf);
            Assert.Equal("SK_NPC_Mengpo_01", npc.transform.GetChild(1).name);
        }

        [Fact]
        public void Instancer_DrawsInBatchesOf511()
        {
            // A clean engine with no game running, so only this instancer draws.
            Host.Reset();
            var inst = new GameObject("Instances").AddComponent<GrayArtInstancer>();
            var mats = Enumerable.Repeat(Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one), 1200).ToList();
            inst.Setup(new Mesh(), new Material(Shader.Find("Standard")), mats, false);
            int drawn = Graphics.instancesDrawn;
            Host.Run(Host.Frame);
            // 1200 instances in batches of at most 511 give 511 + 511 + 178, which is three draws.
            Assert.Equal(3, GrayArtInstancer.BatchesThisFrame);
            Assert.Equal(1200, Graphics.instancesDrawn - drawn);
        }
    }
}
