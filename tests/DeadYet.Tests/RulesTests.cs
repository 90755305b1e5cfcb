/*
 * xUnit checks of the game's rules: parsing the graybox JSON and its defaults, the MiniJson
 * reader, ground height and wall pushing in a small built level, trigger firing, quest progress,
 * the shipped resource file and the GrayMath helpers. Tests that create scene objects call
 * Host.Reset first. The World helper builds one shared level for both the ground-height and
 * collision tests. Quest and resource tests read the real files under StreamingAssets, so their
 * expected ids and numbers follow those files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DeadYet;
using UnityEngine;
using Xunit;

namespace DeadYet.Tests
{
    /// <summary>The rules the game's jobs rest on: the data files, ground and walls, triggers and quests.</summary>
    public class RulesTests
    {
        /// <summary>
        /// Path to a shipped data file. The quest and resource tests depend on the contents of the
        /// files found here.
        /// </summary>
        private static string Streaming(string file) { return Path.Combine(Host.Root, "DeadYet", "Assets", "StreamingAssets", file); }

        [Fact]
        public void GrayboxData_ReadsEachSection_WithItsDefaults()
        {
            // Most fields are left out so their defaults are checked: roughness 0.8, block type
            // "box" and material "base", visible and collider on, barrier off, rail collider on,
            // once true, and no target or maxZ.
            var d = GrayboxData.Parse(@"{
              ""world"": { ""fogDensity"": 0.5, ""fogColor"": ""#FF8000"" },
              ""materials"": { ""glass"": { ""color"": ""#000000"", ""transparent"": true, ""opacity"": 0.25 } },
              ""ground"": [ { ""id"": ""G"", ""xMin"": -1, ""xMax"": 1, ""yMin"": -5, ""yMax"": 5, ""poly"": [ { ""y"": 5, ""z"": 1 } ] } ],
              ""blocks"": [ { ""id"": ""B"", ""pos"": [1, 2, 3], ""size"": [4, 5, 6], ""enabled"": false } ],
              ""bridgeRails"": { ""count"": 3, ""postSize"": [0.1, 0.2, 0.3] },
              ""lights"": [ { ""id"": ""L"", ""type"": ""point"" }, { ""id"": ""D"", ""type"": ""directional"", ""target"": [1, 1, 0] } ],
              ""triggers"": [ { ""id"": ""T"", ""kind"": ""zone"", ""maxZ"": 2 }, { ""id"": ""U"", ""kind"": ""sphere"", ""once"": false } ],
              ""spawn"": { ""pos"": [7, 8, 0], ""facing"": [7, 0] }
            }");
            Assert.Equal(0.5f, d.world.fogDensity);
            // Each hex pair maps to a channel over 255: FF gives 1, 80 gives 128/255, 00 gives 0,
            // with alpha 1.
            Assert.Equal(new Color(1f, 128 / 255f, 0f, 1f), d.world.fogColor);
            Assert.Equal((true, 0.25f, 0.8f), (d.materials["glass"].transparent, d.materials["glass"].opacity, d.materials["glass"].roughness));
            Assert.Equal((1f, 5f), (d.ground[0].xMax, d.ground[0].poly[0].y));
            var b = d.blocks[0];
            Assert.Equal(("box", "base", 3f, 6f), (b.type, b.material, b.pos.z, b.size.z));
            Assert.Equal((true, true, false, false), (b.visible, b.collider, b.enabled, b.barrier));
            Assert.Equal((3, 0.3f, true), (d.bridgeRails.count, d.bridgeRails.postSize.z, d.bridgeRails.collider));
            Assert.Null(d.lights[0].target);
            Assert.Equal(1f, d.lights[1].target.Value.y);
            Assert.Equal((true, 2f), (d.triggers[0].once, d.triggers[0].maxZ.Value));
            Assert.Equal((false, (float?)null), (d.triggers[1].once, d.triggers[1].maxZ));
            // Spawn [7, 8, 0] gives y 8, and the two-number facing [7, 0] gives y 0.
            Assert.Equal((8f, 0f), (d.spawn.y, d.spawnFacing.y));
            // An absent section comes back as an empty list, not null.
            Assert.Empty(d.landmarks);
            // A colour that is not hex, such as a name, falls back to white.
            Assert.Equal(Color.white, GrayboxData.ParseColor("red"));
        }

        [Fact]
        public void MiniJson_ReadsValuesAndEscapes_MissingIsEmpty_BadTextThrows()
        {
            var n = MiniJson.Parse(@"{ ""s"": ""a\""b\u4e2d"", ""f"": -1.5e1, ""t"": true, ""a"": [1, ""x""], ""o"": {} }");
            Assert.Equal("a\"b中", n.S("s"));
            Assert.Equal(-15f, n.F("f"));
            // S on a bool returns its text.
            Assert.Equal("true", n.S("t"));
            Assert.Equal(new[] { "1", "x" }, n.Get("a").ItemsSafe().Select(i => i.AsString()));
            // Get on a missing key yields a node that can still be chained, and its items are
            // empty rather than null.
            Assert.Empty(n.Get("missing").Get("deeper").ItemsSafe());
            Assert.Equal(("d", 2f), (n.S("missing", "d"), n.F("missing", 2f)));
            // An unclosed object, a missing comma and trailing text all throw FormatException.
            Assert.Throws<FormatException>(() => MiniJson.Parse("{ \"a\": 1 "));
            Assert.Throws<FormatException>(() => MiniJson.Parse("[1 2]"));
            Assert.Throws<FormatException>(() => MiniJson.Parse("{} x"));
        }

        /// <summary>
        /// SLOPE rises from z 0 at y -10 to z 2 at y 10. DECK is a flat band at z 3 over x -1..1.
        /// WALL spans x 4..6, y -1..1 and z 0..4. STEP's top is at z 1.2.
        /// </summary>
        private static GrayWorld World(out GrayboxSceneBuilder.BuildResult scene)
        {
            Host.Reset();
            var data = GrayboxData.Parse(@"{
              ""ground"": [
                { ""id"": ""SLOPE"", ""xMin"": -10, ""xMax"": 10, ""yMin"": -10, ""yMax"": 10, ""poly"": [ { ""y"": 10, ""z"": 2 }, { ""y"": -10, ""z"": 0 } ] },
                { ""id"": ""DECK"", ""xMin"": -1, ""xMax"": 1, ""yMin"": -4, ""yMax"": 4, ""poly"": [ { ""y"": -4, ""z"": 3 }, { ""y"": 4, ""z"": 3 } ] } ],
              ""blocks"": [
                { ""id"": ""WALL"", ""pos"": [5, 0, 2], ""size"": [2, 2, 4] },
                { ""id"": ""STEP"", ""pos"": [-5, 0, 1.1], ""size"": [2, 2, 0.2] } ]
            }");
            var world = new GrayWorld(data);
            scene = new GrayboxSceneBuilder(data) { world = world }.Build();
            // Setting world.scene to the built scene means that turning a collider off through the
            // scene changes what Resolve pushes against.
            world.scene = scene;
            return world;
        }

        [Fact]
        public void GroundHeight_FollowsTheBand_TheHighestWhereTheyOverlap()
        {
            var w = World(out _);
            // On SLOPE, y 5 is 15/20 of the way up, so the height is 0 + 0.75 × 2 = 1.5.
            Assert.Equal(1.5f, w.GroundHeight(5, 5), 4);
            Assert.Equal(3f, w.GroundHeight(0, 0));      // the deck over the slope
            // x 2 is outside DECK's x range, so only SLOPE applies: halfway along y gives 1.
            Assert.Equal(1f, w.GroundHeight(2, 0));
            Assert.Equal(0f, w.GroundHeight(50, 0));      // no band
        }

        [Fact]
        public void Resolve_PushesOutOfEnabledWalls_StepsOverLowOnes()
        {
            var w = World(out var scene);
            float x = 3.8f, y = 0f;
            // The arguments after x and y are the feet height, the radius 0.4 and the body height
            // 1.75. At x 3.8 the circle reaches 4.2, which overlaps the wall by 0.2.
            w.Resolve(ref x, ref y, 1f, 0.4f, 1.75f);
            Assert.Equal(3.6f, x, 4);                      // the wall's west face at x=4, less the radius
            x = 4.1f;
            w.Resolve(ref x, ref y, 1f, 0.4f, 1.75f);
            Assert.Equal(3.6f, x, 4);                      // from inside: out by the nearest side
            x = 5f; y = 1.2f;
            w.Resolve(ref x, ref y, 1f, 0.4f, 1.75f);
            // y 1.2 is 0.2 from the north face and 1 from the west face. The push goes out the
            // north side to 1 + 0.4.
            Assert.Equal((5f, 1.4f), (x, y), new ToleranceComparer());
            x = 3.8f; y = 0f;
            w.Resolve(ref x, ref y, 4.5f, 0.4f, 1.75f);    // standing above the wall's top
            Assert.Equal(3.8f, x);
            // The wall is switched off so the same position is no longer pushed.
            scene.SetColliderEnabled("WALL", false);
            w.Resolve(ref x, ref y, 1f, 0.4f, 1.75f);
            Assert.Equal(3.8f, x);
            x = -4f;
            // With radius 0.4 the circle overlaps STEP's x range -6..-4, so only its low top keeps
            // x unchanged.
            w.Resolve(ref x, ref y, 1f, 0.4f, 1.75f);      // STEP's top is 0.2 above the feet
            Assert.Equal(-4f, x);
        }

        /// <summary>
        /// Float pairs count as equal when both parts are within 1e-4. The constant hash sends
        /// every comparison through Equals.
        /// </summary>
        private class ToleranceComparer : IEqualityComparer<(float, float)>
        {
            public bool Equals((float, float) a, (float, float) b) { return Math.Abs(a.Item1 - b.Item1) < 1e-4 && Math.Abs(a.Item2 - b.Item2) < 1e-4; }
            public int GetHashCode((float, float) a) { return 0; }
        }

        [Fact]
        public void Triggers_SphereYbandAndZone_FireOnEntry_OnceOrEachTime()
        {
            Host.Reset();
            var p = new GameObject("P").AddComponent<GrayPlayerController>();
            // S is a circle of radius 2 at the origin. Y fires at y -10 or below. Z is a box over
            // x 10..12, y 0..2, up to z 1, and it fires again on each entry. X has an unknown kind
            // and never fires.
            var defs = GrayboxData.Parse(@"{ ""triggers"": [
                { ""id"": ""S"", ""kind"": ""sphere"", ""position"": [0, 0, 0], ""radius"": 2 },
                { ""id"": ""Y"", ""kind"": ""yband"", ""yMax"": -10 },
                { ""id"": ""Z"", ""kind"": ""zone"", ""once"": false, ""xMin"": 10, ""xMax"": 12, ""yMin"": 0, ""yMax"": 2, ""maxZ"": 1 },
                { ""id"": ""X"", ""kind"": ""unknown"" } ] }").triggers;
            var triggers = new GrayTriggerSystem(defs);
            var fired = new List<string>();
            triggers.OnFire += t => fired.Add(t.id);
            // Each call moves the player and runs one Update, so an entry is detected between
            // consecutive calls.
            void At(float x, float y, float z) { p.docX = x; p.docY = y; p.docZ = z; triggers.Update(p); }
            // The distance from the origin is about 1.8, which is inside radius 2, so S fires.
            At(1.5f, 1f, 0);
            At(1.5f, 1.5f, 0);      // still inside
            At(5, 0, 0);
            At(1, 0, 0);            // back in: a once trigger stays spent
            // Exactly y -10 still counts for Y.
            At(0, -10, 0);
            At(11, 1, 5);           // in the zone but above its maxZ
            At(11, 1, 0);
            At(20, 1, 0);
            At(11, 1, 0);           // each entry
            Assert.Equal(new[] { "S", "Y", "Z", "Z" }, fired);
        }

        [Fact]
        public void Quests_FinishFromFlags_LockedStepsStay_FailFirst_RestoreFromASave()
        {
            // Q_ROAD comes from quests.json, so its step count and flags follow that file.
            var s = new GrayGameState();
            s.LoadQuests(Streaming("quests.json"));
            var road = s.quests[0];
            Assert.Equal(("Q_ROAD", 3, "TR_TEMPLE"), (road.id, road.steps.Count, road.failFlags.Single()));
            s.Add("TR_GATE");
            // One step done is not enough, but removing the flag afterwards does not undo that
            // step.
            Assert.Empty(s.Evaluate());
            s.Remove("TR_GATE");
            s.Add("TR_PATH");
            s.Add("TR_STATION");
            Assert.Same(road, s.Evaluate().Single());          // the gate's step stayed done
            Assert.True(road.finished);
            Assert.Empty(s.Evaluate());                        // fires once

            // Quests are read again before the fail case, so Evaluate returns the road quest once
            // more.
            s.LoadQuests(Streaming("quests.json"));
            s.Add("TR_TEMPLE");
            Assert.True(s.Evaluate().Single().failed);         // the fail flag wins over the steps

            s = new GrayGameState();
            s.LoadQuests(Streaming("quests.json"));
            // Each inner list holds the step ids saved for the quest at the same index.
            s.SetLockedFromSave(new List<List<string>> { new List<string> { "S_GATE" }, new List<string> { "S_BANK" } });
            Assert.Equal((false, true), (s.quests[0].finished, s.quests[1].finished));
            s.Evaluate();
            // After a restore with no flags set, only the saved gate step counts as done.
            Assert.Equal(new[] { true, false, false }, s.quests[0].steps.Select(st => st.done));

            // A missing file leaves an empty quest list and does not throw.
            s.LoadQuests(Path.Combine(Host.NewDir(), "none.json"));
            Assert.Empty(s.quests);
        }

        [Fact]
        public void Resources_NamesAndPoints_WithTheirDefaults()
        {
            // Names and point values come from the shipped resources.json.
            var r = GrayResources.Load(Streaming("resources.json"));
            Assert.Equal("彼岸草", r.names["herb"]);
            var herb = r.points.Single(p => p.id == "GP_HERB_01");
            Assert.Equal(("herb", 2.6f, 1f), (herb.res, herb.radius, herb.amount));
            Assert.Equal(3f, r.points.Single(p => p.id == "GP_WATER_01").radius);
            // A missing file gives no points and no exception.
            Assert.Empty(GrayResources.Load(Path.Combine(Host.NewDir(), "none.json")).points);
        }

        [Fact]
        public void GrayMath_PolylineHeldPastItsEnds_SeededScatterRepeats()
        {
            var poly = new List<GrayboxData.PolyPt> { new GrayboxData.PolyPt { y = 0, z = 0 }, new GrayboxData.PolyPt { y = -10, z = -5 } };
            // The line runs from (0, 0) to (-10, -5), so y -5 gives -2.5. Points past either end
            // hold that end's z: 0 for y 3 and -5 for y -20.
            Assert.Equal((-2.5f, 0f, -5f), (GrayMath.InterpPoly(poly, -5), GrayMath.InterpPoly(poly, 3), GrayMath.InterpPoly(poly, -20)));
            var a = GrayMath.Mulberry32(7);
            var b = GrayMath.Mulberry32(7);
            var xs = Enumerable.Range(0, 1000).Select(_ => a()).ToList();
            Assert.Equal(xs, Enumerable.Range(0, 1000).Select(_ => b()));
            // 0.99999994 is the largest float below 1, so values stay in [0, 1).
            Assert.All(xs, x => Assert.InRange(x, 0f, 0.99999994f));
            // A different seed gives a different first value.
            Assert.NotEqual(xs[0], GrayMath.Mulberry32(8)());
            var area = new List<GrayboxData.Area> { new GrayboxData.Area { xMin = 0, xMax = 1, yMin = 0, yMax = 1 } };
            // A point inside an area's rectangle is excluded, and one outside is not.
            Assert.Equal((true, false), (GrayMath.IsExcluded(area, 0.5f, 0.5f), GrayMath.IsExcluded(area, 2, 0.5f)));
        }
    }
}
