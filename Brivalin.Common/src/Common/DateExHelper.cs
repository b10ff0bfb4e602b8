using System;
using System.Globalization;

namespace Brivalin.Common
{
    /// <summary>
    /// Dates as the servers write them (yyyyMMdd).
    /// </summary>
    public static class DateExHelper
    {
        public static DateTime ParseExact(string yyyyMMdd)
        {
            return DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }
}
