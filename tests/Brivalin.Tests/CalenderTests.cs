using System;
using Brivalin.Common.Calender;
using Xunit;

namespace Brivalin.Tests
{
    // The calendar's rules: spot two business days on, tenors from spot, weekends rolled over (months and years back
    // within their month), ON/TN/SN around spot, unknown tenors refused.
    public class CalenderTests
    {
        [Fact]
        public void ValueDatesRollOverWeekends()
        {
            ICalender calendar = new CalenderImpl();

            Assert.Equal(new DateTime(2026, 12, 14), calendar.AdvanceDate("EUR/USD", 20261210, "SPOT"));
            Assert.Equal(new DateTime(2026, 12, 14), calendar.AdvanceDateSimple("EUR/USD", 20261209, "1D"));
            Assert.Equal(new DateTime(2026, 10, 30), calendar.AdvanceDate("EUR/USD", 20260827, "2M"));
            Assert.Equal(new DateTime(2026, 12, 14), calendar.AdvanceDate("EUR/USD", 20261211, "ON"));
            Assert.Equal(new DateTime(2026, 12, 15), calendar.AdvanceDate("EUR/USD", 20261211, "TN"));
            Assert.Equal(new DateTime(2026, 12, 16), calendar.AdvanceDate("EUR/USD", 20261211, "SN"));
            Assert.Throws<ArgumentException>(() => calendar.AdvanceDate("EUR/USD", 20261211, "BROKEN"));
        }
    }
}
