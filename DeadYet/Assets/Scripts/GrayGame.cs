/*
 * Boots the game and drives it each frame. Awake loads graybox.json, resources.json and
 * quests.json from StreamingAssets, builds the world and scene and links them both ways, then
 * creates the camera, player, HUD, trigger system and vehicle. Update polls the triggers, whose
 * fires reach OnTrigger, sets the dock and float flags from the player's position, maps keys to
 * actions, and finally advances the vehicle and HUD timers.
 */
using System.IO;
using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// The game's start, the behaviour the engine calls: loads the data, builds the scene, places the player
    /// and camera, and each frame runs the triggers, quests, rides, gathering and the keys that reach them.
    /// </summary>
    public class GrayGame : MonoBehaviour
    {
        /// <summary>How near the dock the player must stand to board.</summary>
        public const float DockReach = 2.5f;
        /// <summary>The soups the player sets out with (the player's inspector value in a scene).</summary>
        public const int StartingSoups = 3;

        public GrayboxData data;
        public GrayResources resources;
        public GrayGameState state = new GrayGameState();
        public GrayWorld world;
        public GrayboxSceneBuilder.BuildResult scene;
        public GrayPlayerController player;
        public GrayHud hud;
        public GrayTriggerSystem triggers;
        public GrayVehicle vehicle;

        private void Awake()
        {
            GraySettings.ApplyAll();
            Cursor.lockState = CursorLockMode.Locked;   // mouse look reads the mouse only while locked
            string dir = Application.streamingAssetsPath;
            data = GrayboxData.Load(Path.Combine(dir, "graybox.json"));
            resources = GrayResources.Load(Path.Combine(dir, "resources.json"));
            state.LoadQuests(Path.Combine(dir, "quests.json"));

            world = new GrayWorld(data);
            // The builder gets the world first, and the world gets the built scene after;
            // GrayWorld.Resolve pushes out of no walls while its scene is null.
            scene = new GrayboxSceneBuilder(data) { world = world }.Build();
            world.scene = scene;

            var cam = new GameObject("Main Camera").AddComponent<Camera>();
            player = new GameObject("Player").AddComponent<GrayPlayerController>();
            player.data = data;
            player.world = world;
            player.AttachCamera(cam);
            player.PlaceAt(data.spawn, data.spawnFacing);
            player.controllable = true;
            player.soups = StartingSoups;

            hud = new GrayHud();
            triggers = new GrayTriggerSystem(data.triggers);
            triggers.OnFire += OnTrigger;
            // HUD and player already exist here because the vehicle is handed both.
            vehicle = new GrayVehicle(player, world, hud);
        }

        private void OnTrigger(GrayboxData.TriggerDef t)
        {
            // The fired trigger is recorded before evaluating, so quests see it; each returned
            // quest gets a 3-second toast, and since Toast overwrites, only the last of several
            // stays shown.
            state.Add(t.id);
            foreach (var q in state.Evaluate())
                hud.Toast(q.finished ? q.doneText : q.failText, 3f);
        }

        private void Update()
        {
            float dt = Time.deltaTime;
            triggers.Update(player);
            var p = player.DocPos;
            // Both flags are recomputed each frame from planar distance only, so height never
            // counts: a player at doc (3, 4, any z) is 5 from (0, 0).
            vehicle.atDock = Distance(p, GrayVehicle.DockX, GrayVehicle.StartY) <= DockReach;
            vehicle.atFloatPoint = Distance(p, data.floatPoint.x, data.floatPoint.y) <= data.floatRadius;

            // E tries the boat first and falls back to floating only when StartBoat returns false.
            if (Input.GetKeyDown(KeyCode.E) && !vehicle.StartBoat()) vehicle.StartFloat();
            if (Input.GetKeyDown(KeyCode.Space)) player.Jump();
            if (Input.GetKeyDown(KeyCode.V)) player.ToggleView();
            if (Input.GetKeyDown(KeyCode.Q)) player.DrinkSoup();
            if (Input.GetKeyDown(KeyCode.F)) Gather(p);
            if (Input.GetKeyDown(KeyCode.G)) GraySettings.CycleQuality();
            if (Input.GetKeyDown(KeyCode.Equals)) GraySettings.SetVolume(GraySettings.volume + 10);
            if (Input.GetKeyDown(KeyCode.Minus)) GraySettings.SetVolume(GraySettings.volume - 10);

            // Vehicle and HUD timers advance after the keys, so a ride or toast begun this frame
            // already gets this frame's dt.
            vehicle.Update(dt);
            hud.Tick(dt);
        }

        /// <summary>Gathers the nearest point in reach that is not yet gathered.</summary>
        private void Gather(DocV3 p)
        {
            GrayResources.Point best = null;
            float bestDistance = float.MaxValue;
            foreach (var g in resources.points)
            {
                float d = Distance(p, g.x, g.y);
                // Skips gathered points, points out of reach and ties; with d >= bestDistance the
                // first of equally near points wins.
                if (state.gathered.Contains(g.id) || d > g.radius || d >= bestDistance) continue;
                best = g;
                bestDistance = d;
            }
            if (best == null) return;
            // Marking the id keeps this point from being gathered again.
            state.gathered.Add(best.id);
            // A resource not yet held reads as 0; the amount is truncated, so 2.7 adds 2 and the
            // toast shows ×2.
            state.inv.TryGetValue(best.res, out int have);
            state.inv[best.res] = have + (int)best.amount;
            // With no display name the toast shows the resource id.
            resources.names.TryGetValue(best.res, out string name);
            hud.Toast("采得 " + (name ?? best.res) + " ×" + (int)best.amount, 2f);
        }

        private static float Distance(DocV3 p, float x, float y)
        {
            return Mathf.Sqrt((p.x - x) * (p.x - x) + (p.y - y) * (p.y - y));
        }
    }
}
