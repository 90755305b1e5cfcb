/*
 * Holds the run's changing progress and works out quest outcomes from flags. That progress is
 * string flags, item counts, gathered ids, three score counters, donation state and a quest list.
 * LoadQuests rebuilds the quest list from a JSON file, and Evaluate then moves quests to finished
 * or failed as flags appear. SetLockedFromSave restores step progress by list position, so it must
 * run after LoadQuests on a file with the same quest order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DeadYet
{
    public class GrayGameState
    {
        public HashSet<string> flags = new HashSet<string>();
        public Dictionary<string, int> inv = new Dictionary<string, int>();
        public HashSet<string> gathered = new HashSet<string>();
        public int karma = 0, merit = 0, sin = 0;
        public GrayDonate.State donate = GrayDonate.Default();
        public List<Quest> quests = new List<Quest>();

        public bool Has(string f) { return flags.Contains(f); }
        public void Add(string f) { flags.Add(f); }
        public void Remove(string f) { flags.Remove(f); }

        public void LoadQuests(string path)
        {
            // Clearing first means a missing file leaves an empty quest list, not the previous
            // one.
            quests.Clear();
            if (!File.Exists(path)) return;
            var r = MiniJson.Parse(File.ReadAllText(path, Encoding.UTF8));
            foreach (var q in r.Get("quests").ItemsSafe())
            {
                var qd = new Quest { id = q.S("id"), title = q.S("title"), desc = q.S("desc"), doneText = q.S("doneText"), failText = q.S("failText") };
                foreach (var s in q.Get("steps").ItemsSafe())
                    qd.steps.Add(new Step { id = s.S("id"), text = s.S("text"), flag = s.S("flag") });
                foreach (var f in q.Get("failFlags").ItemsSafe())
                    qd.failFlags.Add(f.AsString());
                quests.Add(qd);
            }
        }

        /// <summary>
        /// Returns only quests whose state changed on this call; finished or failed quests are
        /// skipped, so each is reported at most once. A fail flag wins over completed steps. A
        /// step's id is latched into locked once its flag is seen, so clearing the flag later does
        /// not undo it. A quest with no steps finishes on its first evaluation.
        /// </summary>
        public List<Quest> Evaluate()
        {
            var fired = new List<Quest>();
            foreach (var q in quests)
            {
                if (q.finished || q.failed) continue;
                bool fail = false;
                foreach (var ff in q.failFlags) if (flags.Contains(ff)) { fail = true; break; }
                if (fail) { q.failed = true; fired.Add(q); continue; }
                bool allDone = true;
                foreach (var st in q.steps)
                {
                    if (flags.Contains(st.flag)) q.locked.Add(st.id);
                    st.done = q.locked.Contains(st.id);
                    if (!st.done) allDone = false;
                }
                if (allDone) { q.finished = true; fired.Add(q); }
            }
            return fired;
        }

        public void SetLockedFromSave(List<List<string>> saved)
        {
            // Saved lists are matched to quests by index, and extra entries on either side are
            // ignored.
            for (int i = 0; i < quests.Count && i < saved.Count; i++)
            {
                quests[i].locked = new HashSet<string>(saved[i]);
                // Finished is judged by count alone: 3 saved ids against 3 steps marks the quest
                // finished whatever the ids are.
                quests[i].finished = saved[i].Count >= quests[i].steps.Count;
            }
        }

        public class Quest
        {
            public string id, title, desc, doneText, failText;
            public List<Step> steps = new List<Step>();
            public HashSet<string> locked = new HashSet<string>();
            public List<string> failFlags = new List<string>();
            public bool finished, failed;
        }
        public class Step { public string id, text, flag; public bool done; }
    }
}
