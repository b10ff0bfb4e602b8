/*
 * Times named operations with one Stopwatch per key in a shared dictionary, taking a lock on each
 * access, and logs the results through BrivalinConsole.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// Elapsed time of named operations (start/end) and time stamps of start-up steps (PrintNow), logged.
    /// </summary>
    public class Ticker
    {
        private static readonly Dictionary<string, Stopwatch> watches = new Dictionary<string, Stopwatch>();

        public static void start(string key)
        {
            lock (watches)
            {
                // Starting a key that already exists replaces its watch, which restarts the
                // measurement.
                watches[key] = Stopwatch.StartNew();
            }
        }

        public static void end(string key)
        {
            Stopwatch sw;
            lock (watches)
            {
                // An end without a start, or a second end, logs nothing because the key has
                // already been removed.
                if (!watches.TryGetValue(key, out sw))
                {
                    return;
                }
                watches.Remove(key);
            }
            BrivalinConsole.WriteLine("{0}: {1}ms", key, sw.ElapsedMilliseconds);
        }

        public static void PrintNow(string label)
        {
            // Prints wall-clock time to the millisecond, not an elapsed time.
            BrivalinConsole.WriteLine("{0}: {1:HH:mm:ss.fff}", label, DateTime.Now);
        }
    }
}
