/*
 * Collects raw Stopwatch timestamps per key and, on request, logs the gaps between consecutive
 * marks. The shared dictionary is locked while marking and while a list is taken out.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// Step timings of one named operation: Mark notes a step, PrintAndReset logs the steps' durations and starts over.
    /// </summary>
    public class TimeRecorder
    {
        private static readonly Dictionary<string, List<long>> marks = new Dictionary<string, List<long>>();

        public static void Mark(string key)
        {
            lock (marks)
            {
                List<long> list;
                if (!marks.TryGetValue(key, out list))
                {
                    list = new List<long>();
                    marks.Add(key, list);
                }
                list.Add(Stopwatch.GetTimestamp());
            }
        }

        public static void PrintAndReset(string key)
        {
            List<long> list;
            lock (marks)
            {
                if (!marks.TryGetValue(key, out list))
                {
                    return;
                }
                // Removing the key means the next Mark for it starts a fresh list.
                marks.Remove(key);
            }
            StringBuilder sb = new StringBuilder(key);
            for (int i = 1; i < list.Count; i++)
            {
                // Gaps are converted from ticks to whole milliseconds, truncated. For example, at
                // a frequency of 10,000,000, marks at 0, 25,000,000 and 26,000,000 print "
                // 1:2500ms 2:100ms"; a single mark prints only the key.
                sb.AppendFormat(" {0}:{1}ms", i, (list[i] - list[i - 1]) * 1000 / Stopwatch.Frequency);
            }
            BrivalinConsole.WriteLine(sb.ToString());
        }
    }
}
