/*
 * Holds the start-up and shut-down method lists an application declares; both lists start empty
 * rather than null.
 */
using System.Collections.Generic;

namespace Brivalin.Frame.Login
{
    public class AppConfig
    {
        public List<AutoStartObject> AppAutoStarts { get; set; }
        public List<AutoStopObject> AppAutoStops { get; set; }
        public AppConfig()
        {
            AppAutoStarts = new List<AutoStartObject>();
            AppAutoStops = new List<AutoStopObject>();
        }
    }
}
