using System;
using Brivalin.Quariro.Utils.Constants;

namespace Brivalin.Common
{
    /// <summary>
    /// The server's clock as the client sees it: local time plus the offset taken at login.
    /// </summary>
    public static class DateTimeEx
    {
        public static DateTime ServerTime
        {
            get { return new DateTime(DateTime.Now.Ticks + LocalParams.ADD_ServerTimeTicks); }
        }
    }
}
