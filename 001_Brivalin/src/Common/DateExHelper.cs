// Dates as the servers write them (yyyyMMdd).
using System;
using System.Globalization;

namespace Brivalin.Common
{
    public static class DateExHelper
    {
        public static DateTime ParseExact(string yyyyMMdd)
        {
            return DateTime.ParseExact(yyyyMMdd, "yyyyMMdd", CultureInfo.InvariantCulture);
        }
    }
}
