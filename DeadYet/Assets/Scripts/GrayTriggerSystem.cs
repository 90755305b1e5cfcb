/*
 * Fires a trigger definition when the player's document position enters it, once per entry rather
 * than every frame inside. _inside holds the ids the player is currently in. _fired retires
 * once-only ids until Reset clears them. Triggers that share an id share both sets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DeadYet
{
    public class GrayTriggerSystem
    {
        private readonly List<GrayboxData.TriggerDef> _defs;
        private readonly HashSet<string> _fired = new HashSet<string>();
        private readonly HashSet<string> _inside = new HashSet<string>();

        public event Action<GrayboxData.TriggerDef> OnFire;

        public GrayTriggerSystem(List<GrayboxData.TriggerDef> defs)
        {
            _defs = defs;
        }

        public void Reset(string id)
        {
            // Only the once mark is cleared. If the player was inside when it fired, the id is
            // still in _inside, so it fires again only after the player leaves and re-enters.
            _fired.Remove(id);
        }

        public void Update(GrayPlayerController player)
        {
            var p = player.DocPos;
            foreach (var t in _defs)
            {
                if (t.once && _fired.Contains(t.id)) continue;
                bool hit = Hit(t, p);
                bool wasIn = _inside.Contains(t.id);
                if (hit && !wasIn)
                {
                    _inside.Add(t.id);
                    if (t.once) _fired.Add(t.id);
                    if (OnFire != null) OnFire(t);
                }
                else if (!hit && wasIn)
                {
                    _inside.Remove(t.id);
                }
            }
        }

        private static bool Hit(GrayboxData.TriggerDef t, DocV3 p)
        {
            switch (t.kind)
            {
                case "sphere":
                    // Sphere ignores height and tests horizontal distance only.
                    return Mathf.Sqrt((p.x - t.position.x) * (p.x - t.position.x) +
                                      (p.y - t.position.y) * (p.y - t.position.y)) <= t.radius;
                case "yband":
                    // yband has no lower bound: any y at or below yMax counts as inside.
                    return p.y <= t.yMax;
                case "zone":
                    // Bounds are inclusive, and maxZ, when set, adds a ceiling.
                    if (p.x < t.xMin || p.x > t.xMax || p.y < t.yMin || p.y > t.yMax) return false;
                    if (t.maxZ.HasValue && p.z > t.maxZ.Value) return false;
                    return true;
                default:
                    // Unknown kinds never fire.
                    return false;
            }
        }
    }
}
