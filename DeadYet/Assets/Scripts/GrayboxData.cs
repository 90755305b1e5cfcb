/*
 * Reads the graybox document into plain lists and records. Parse walks the MiniJson tree section
 * by section; since a missing key yields an empty node, an absent array section leaves its list
 * empty and an absent scalar takes the default given at its read, so a partial file still loads.
 * Points and sizes come through V3, which pads short arrays with zeros, rectangles through
 * ReadArea, and colours from hex strings through ParseColor.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

namespace DeadYet
{
    /// <summary>
    /// The graybox document (graybox.json): ground bands, blocks, bridge rails, landmarks, scenery,
    /// lights, world fog, materials and triggers, all in document space (z up).
    /// </summary>
    public class GrayboxData
    {
        public List<GroundSeg> ground = new List<GroundSeg>();
        public List<Block> blocks = new List<Block>();
        /// <summary>
        /// Stays null when the file has no bridgeRails section; every other section ends up as at
        /// least an empty list or a default record.
        /// </summary>
        public BridgeRails bridgeRails;
        public List<Landmark> landmarks = new List<Landmark>();
        public List<SceneryDef> scenery = new List<SceneryDef>();
        public List<LightDef> lights = new List<LightDef>();
        public WorldDef world = new WorldDef();
        public Dictionary<string, MaterialDef> materials = new Dictionary<string, MaterialDef>();
        public List<TriggerDef> triggers = new List<TriggerDef>();
        /// <summary>
        /// Spawn position and facing come from spawn.pos and spawn.facing.
        /// </summary>
        public DocV3 spawn;
        public Vector2 spawnFacing;
        public DocV3 floatPoint;
        /// <summary>
        /// Defaults to 2.5 when the floatPoint section has no radius.
        /// </summary>
        public float floatRadius;

        /// <summary>
        /// One point of a ground band's height profile: height z at northing y, kept in file order
        /// for GrayMath.InterpPoly.
        /// </summary>
        public class PolyPt { public float y, z; }

        public class GroundSeg
        {
            public string id, material;
            public List<PolyPt> poly = new List<PolyPt>();
            /// <summary>
            /// The band's footprint; PickGround only considers a band when x and y fall inside
            /// these bounds, edges included.
            /// </summary>
            public float xMin, xMax, yMin, yMax;
        }

        public class Block
        {
            public string id, type, material, animated;
            public DocV3 pos, size;
            /// <summary>
            /// visible, collider and enabled default to true when absent, barrier to false.
            /// </summary>
            public bool visible, collider, enabled, barrier;
        }

        public class BridgeRails
        {
            public float yStart, yEnd, xOffset;
            public int count;
            public string material;
            public Vector3 postSize;
            public bool collider;
        }

        public class Landmark
        {
            public string id, material;
            public DocV3 pos, size;
        }

        public class Area { public float xMin, xMax, yMin, yMax; }

        public class SceneryDef
        {
            public string id, kind;
            public int seed, count;
            public float xMin, xMax, yMin, yMax, heightMin, heightMax;
            public List<Area> exclude = new List<Area>();
        }

        public class LightDef
        {
            public string id, type;
            public Color color;
            public float intensity, distance;
            public DocV3 position;
            /// <summary>
            /// Null when the light has no target key.
            /// </summary>
            public DocV3? target;
        }

        public class WorldDef
        {
            public float fogDensity;
            public Color fogColor;
        }

        public class MaterialDef
        {
            public Color color, emissive;
            public bool transparent;
            public float opacity, roughness, metalness, emissiveIntensity;
        }

        public class TriggerDef
        {
            public string id, kind; // sphere | yband | zone
            public bool once;
            public DocV3 position;
            public float radius, xMin, xMax, yMin, yMax;
            /// <summary>
            /// Null when the trigger has no maxZ key, which tells an absent limit apart from a zero
            /// one.
            /// </summary>
            public float? maxZ;
        }

        public static GrayboxData Load(string path)
        {
            // Reads the file as UTF-8; a missing file or malformed JSON throws rather than
            // returning null.
            return Parse(File.ReadAllText(path, Encoding.UTF8));
        }

        public static GrayboxData Parse(string json)
        {
            var r = MiniJson.Parse(json);
            var d = new GrayboxData();
            foreach (var g in r.Get("ground").ItemsSafe())
            {
                // material falls back to "base" when absent, as it does for blocks, rails and
                // landmarks.
                var seg = new GroundSeg { id = g.S("id"), material = g.S("material", "base") };
                ReadArea(g, out seg.xMin, out seg.xMax, out seg.yMin, out seg.yMax);
                // Points keep file order, since InterpPoly interpolates between neighbours in that
                // order.
                foreach (var p in g.Get("poly").ItemsSafe()) seg.poly.Add(new PolyPt { y = p.F("y"), z = p.F("z") });
                d.ground.Add(seg);
            }
            foreach (var b in r.Get("blocks").ItemsSafe())
                d.blocks.Add(new Block
                {
                    id = b.S("id"), type = b.S("type", "box"), material = b.S("material", "base"), animated = b.S("animated"),
                    pos = V3(b.Get("pos")), size = V3(b.Get("size")),
                    visible = b.B("visible", true), collider = b.B("collider", true), enabled = b.B("enabled", true), barrier = b.B("barrier")
                });
            var rails = r.Get("bridgeRails");
            // Only a present bridgeRails section creates the record.
            if (!rails.IsNone)
            {
                var ps = V3(rails.Get("postSize"));
                d.bridgeRails = new BridgeRails
                {
                    yStart = rails.F("yStart"), yEnd = rails.F("yEnd"), count = rails.I("count"), xOffset = rails.F("xOffset"),
                    material = rails.S("material", "base"), postSize = new Vector3(ps.x, ps.y, ps.z), collider = rails.B("collider", true)
                };
            }
            foreach (var l in r.Get("landmarks").ItemsSafe())
                d.landmarks.Add(new Landmark { id = l.S("id"), material = l.S("material", "base"), pos = V3(l.Get("pos")), size = V3(l.Get("size")) });
            foreach (var s in r.Get("scenery").ItemsSafe())
            {
                // heightMin and heightMax each default to 1; seed and count are truncated to whole
                // numbers by I.
                var sc = new SceneryDef
                {
                    id = s.S("id"), kind = s.S("kind"), seed = s.I("seed"), count = s.I("count"),
                    heightMin = s.F("heightMin", 1f), heightMax = s.F("heightMax", 1f)
                };
                ReadArea(s, out sc.xMin, out sc.xMax, out sc.yMin, out sc.yMax);
                foreach (var e in s.Get("exclude").ItemsSafe())
                {
                    var a = new Area();
                    ReadArea(e, out a.xMin, out a.xMax, out a.yMin, out a.yMax);
                    sc.exclude.Add(a);
                }
                d.scenery.Add(sc);
            }
            foreach (var l in r.Get("lights").ItemsSafe())
            {
                var t = l.Get("target");
                d.lights.Add(new LightDef
                {
                    id = l.S("id"), type = l.S("type"), color = ParseColor(l.S("color", "#FFFFFF")),
                    intensity = l.F("intensity", 1f), distance = l.F("distance"), position = V3(l.Get("position")),
                    target = t.IsNone ? (DocV3?)null : V3(t)
                });
            }
            var w = r.Get("world");
            // Written even when the world section is missing, giving fog density 0 and black fog.
            d.world = new WorldDef { fogDensity = w.F("fogDensity"), fogColor = ParseColor(w.S("fogColor", "#000000")) };
            var mats = r.Get("materials");
            // MiniJson keeps only the last of repeated keys, so each material name maps to one
            // definition.
            foreach (var key in mats.Keys())
            {
                var m = mats.Get(key);
                d.materials[key] = new MaterialDef
                {
                    color = ParseColor(m.S("color", "#808080")), transparent = m.B("transparent"), opacity = m.F("opacity", 1f),
                    roughness = m.F("roughness", 0.8f), metalness = m.F("metalness"),
                    emissive = ParseColor(m.S("emissive", "#000000")), emissiveIntensity = m.F("emissiveIntensity", 1f)
                };
            }
            foreach (var t in r.Get("triggers").ItemsSafe())
            {
                // once defaults to true when absent; radius and the area bounds default to 0.
                var td = new TriggerDef
                {
                    id = t.S("id"), kind = t.S("kind"), once = t.B("once", true), position = V3(t.Get("position")), radius = t.F("radius"),
                    maxZ = t.Get("maxZ").IsNone ? (float?)null : t.F("maxZ")
                };
                ReadArea(t, out td.xMin, out td.xMax, out td.yMin, out td.yMax);
                d.triggers.Add(td);
            }
            var spawn = r.Get("spawn");
            d.spawn = V3(spawn.Get("pos"));
            // Only the first two facing components are kept, as a horizontal doc direction.
            var facing = V3(spawn.Get("facing"));
            d.spawnFacing = new Vector2(facing.x, facing.y);
            var fp = r.Get("floatPoint");
            d.floatPoint = V3(fp.Get("pos"));
            d.floatRadius = fp.F("radius", 2.5f);
            return d;
        }

        /// <summary>"#RRGGBB" (or "#RRGGBBAA") to a colour; anything else is white.</summary>
        public static Color ParseColor(string hex)
        {
            // Rejects null, a missing '#', any length other than 7 or 9, and non-hex digits; all
            // of these give white.
            if (hex == null || !hex.StartsWith("#") || (hex.Length != 7 && hex.Length != 9)
                || !uint.TryParse(hex.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint v))
                return Color.white;
            // Six digits get an opaque alpha byte appended, so #FF8000 becomes 0xFF8000FF: r 1, g
            // 128/255, b 0, a 1.
            if (hex.Length == 7) v = (v << 8) | 0xFF;
            return new Color((v >> 24 & 0xFF) / 255f, (v >> 16 & 0xFF) / 255f, (v >> 8 & 0xFF) / 255f, (v & 0xFF) / 255f);
        }

        private static DocV3 V3(MiniJson.Node n)
        {
            var p = new List<float>();
            // Non-numeric items read as 0 and items past the third are ignored; a missing node
            // gives (0, 0, 0).
            foreach (var i in n.ItemsSafe()) p.Add(i.AsFloat());
            while (p.Count < 3) p.Add(0f);
            return new DocV3(p[0], p[1], p[2]);
        }

        private static void ReadArea(MiniJson.Node n, out float xMin, out float xMax, out float yMin, out float yMax)
        {
            // Each bound absent from the node reads as 0.
            xMin = n.F("xMin"); xMax = n.F("xMax"); yMin = n.F("yMin"); yMax = n.F("yMax");
        }
    }
}
