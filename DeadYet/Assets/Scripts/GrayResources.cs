/*
 * Reads a JSON file into an id-to-name lookup and a list of gather points. A missing file gives
 * back an empty instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DeadYet
{
    public class GrayResources
    {
        public Dictionary<string, string> names = new Dictionary<string, string>();
        public List<Point> points = new List<Point>();

        public static GrayResources Load(string path)
        {
            var g = new GrayResources();
            if (!File.Exists(path)) return g;
            var r = MiniJson.Parse(File.ReadAllText(path, Encoding.UTF8));
            foreach (var p in r.Get("table").ItemsSafe())
            {
                string id = p.S("id");
                // Entries without an id are skipped, later duplicates overwrite earlier ones, and
                // the id itself is passed as the name fallback.
                if (!string.IsNullOrEmpty(id)) g.names[id] = p.S("name", id);
            }
            // Radius and amount are read with 2.6 and 1 passed as the second argument to F.
            foreach (var p in r.Get("gatherPoints").ItemsSafe())
                g.points.Add(new Point
                {
                    id = p.S("id"), res = p.S("res"), name = p.S("name"),
                    x = p.F("x"), y = p.F("y"), radius = p.F("radius", 2.6f), amount = p.F("amount", 1f)
                });
            return g;
        }

        public class Point { public string id, res, name; public float x, y, radius, amount; }
    }
}
