using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Galvefen.Model.Admin;

namespace Brivalin.Common.Calender
{
    /// <summary>
    /// Value dates per currency pair from a start date (yyyyMMdd) and a tenor: ON, TN and SN are the business
    /// days around spot (two business days after the start), nD/nW/nM/nY run from spot and roll to the next
    /// business day (for months and years back again when that leaves the month). Saturdays and Sundays are the
    /// non-business days.
    /// </summary>
    public class CalenderImpl : ICalender
    {
        private const int SpotDays = 2;

        public void LoadCalender()
        {
        }

        public void Clear()
        {
        }

        public string GetPeriod(string period)
        {
            return (period ?? "").Trim().ToUpperInvariant();
        }

        public DateTime AdvanceDate(string ccy, int startdate, string period)
        {
            DateTime start = DateTime.ParseExact(startdate.ToString(CultureInfo.InvariantCulture), "yyyyMMdd", CultureInfo.InvariantCulture);
            string p = GetPeriod(period);
            switch (p)
            {
                case "ON":
                    return AddBusinessDays(ccy, start, 1);
                case "TN":
                    return AddBusinessDays(ccy, start, 2);
                case "SPOT":
                    return AddBusinessDays(ccy, start, SpotDays);
                case "SN":
                    return AddBusinessDays(ccy, start, SpotDays + 1);
            }
            Match m = Regex.Match(p, @"^(\d+)([DWMY])$");
            if (!m.Success)
            {
                throw new ArgumentException("Unknown tenor: " + period, nameof(period));
            }
            int n = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            DateTime spot = AddBusinessDays(ccy, start, SpotDays);
            switch (m.Groups[2].Value)
            {
                case "D":
                    return Roll(ccy, spot.AddDays(n), false);
                case "W":
                    return Roll(ccy, spot.AddDays(7 * n), false);
                case "M":
                    return Roll(ccy, spot.AddMonths(n), true);
                default:
                    return Roll(ccy, spot.AddYears(n), true);
            }
        }

        public DateTime AdvanceDate(string ccy, int startdate, string period, string type)
        {
            return AdvanceDate(ccy, startdate, period);
        }

        public DateTime AdvanceDateNear(string ccy, int startdate, string period)
        {
            throw new NotSupportedException();
        }

        public DateTime AdvanceDateSimple(string ccy, int startdate, string period, int type = 1)
        {
            return AdvanceDate(ccy, startdate, period);
        }

        public bool IsHoliday(string ccy, string date)
        {
            throw new NotSupportedException();
        }

        public DateTime GetMaturityDate(string ccy, string date)
        {
            throw new NotSupportedException();
        }

        public DateTime GetSettlementDateByMaturityDate(string ccy, string date)
        {
            throw new NotSupportedException();
        }

        public BatchCalendarResult BatchAdvanceDate(List<BatchCalendarReq> req)
        {
            throw new NotSupportedException();
        }

        private static bool IsBusinessDay(string ccy, DateTime date)
        {
            return date.DayOfWeek != DayOfWeek.Saturday && date.DayOfWeek != DayOfWeek.Sunday;
        }

        /// <summary>
        /// Moves |days| business days forward (or back for a negative count).
        /// </summary>
        private static DateTime AddBusinessDays(string ccy, DateTime date, int days)
        {
            int step = Math.Sign(days);
            for (int left = Math.Abs(days); left > 0;)
            {
                date = date.AddDays(step);
                if (IsBusinessDay(ccy, date))
                {
                    left--;
                }
            }
            return date;
        }

        /// <summary>
        /// The next business day from the date; with modified, the one before when the next is in another month.
        /// </summary>
        private static DateTime Roll(string ccy, DateTime date, bool modified)
        {
            DateTime next = IsBusinessDay(ccy, date) ? date : AddBusinessDays(ccy, date, 1);
            if (modified && next.Month != date.Month)
            {
                return AddBusinessDays(ccy, date, -1);
            }
            return next;
        }
    }
}
