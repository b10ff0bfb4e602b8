// Stand-in for the trading server's price services (Galvefen.DAL.Interface.Pricing.IPricingDALServer and
// IRateExternalDALServer, RateIntenal.IRateInternalDALServer): prices worked out from the "Rate" rows of the data file
// (spot bid/ask and forward points per tenor), for the RICs of the OtptDataCfgTbl rows; and the price modifiers
// (Blender.IPriceModifierDALServer), whose changes it pushes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Galvefen.DAL.Interface.Blender;
using Galvefen.DAL.Interface.Pricing;
using Galvefen.DAL.Interface.RateIntenal;
using Galvefen.Foundation.Condition;
using Galvefen.Foundation.Message;
using Galvefen.Model.Blender;
using Galvefen.Model.Pricing;
using Galvefen.Model.YG;

namespace TradingServer
{
    // A row of the server's rate table: spot, and bid/ask forward points by tenor (YgTerm.Shortname), in units of
    // 10^-Pctg.
    public class Rate
    {
        public string Symbol { get; set; }
        public decimal Bid { get; set; }
        public decimal Ask { get; set; }
        public int Pctg { get; set; }
        public Dictionary<string, decimal[]> Points { get; set; }

        public static Rate Of(string symbol)
        {
            return ServerData.Find<Rate>(null, r => r.Symbol == symbol).FirstOrDefault();
        }

        // Spot is two weekdays after today.
        public static DateTime SpotDate()
        {
            DateTime date = DateTime.Today;
            for (int days = 0; days < 2;)
            {
                date = date.AddDays(1);
                days += IsWeekend(date) ? 0 : 1;
            }
            return date;
        }

        // The value date of a tenor such as "1W", "3M", "1Y", rolled off a weekend; SPOT (or anything else) gives the spot date.
        public static DateTime TenorDate(string tenor)
        {
            int n;
            DateTime spot = SpotDate();
            if (string.IsNullOrEmpty(tenor) || !int.TryParse(tenor.Substring(0, tenor.Length - 1), out n))
            {
                return spot;
            }
            switch (char.ToUpperInvariant(tenor[tenor.Length - 1]))
            {
                case 'D': return Roll(spot.AddDays(n), false);
                case 'W': return Roll(spot.AddDays(7 * n), false);
                case 'M': return Roll(spot.AddMonths(n), true);
                case 'Y': return Roll(spot.AddYears(n), true);
                default: return spot;
            }
        }

        private static bool IsWeekend(DateTime date)
        {
            return date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday;
        }

        // The date, or the first weekday from it stepping a day at a time (1 forward, -1 back).
        private static DateTime Weekday(DateTime date, int step)
        {
            while (IsWeekend(date))
            {
                date = date.AddDays(step);
            }
            return date;
        }

        // A Saturday or Sunday moves to the next weekday; with sameMonth, to the weekday before when the next one is in
        // another month.
        private static DateTime Roll(DateTime date, bool sameMonth)
        {
            DateTime next = Weekday(date, 1);
            return sameMonth && next.Month != date.Month ? Weekday(date, -1) : next;
        }

        // Bid and ask points for a value date: linear between the tenors either side (from 0 at spot), flat beyond the last.
        public decimal[] PointsAt(DateTime date)
        {
            DateTime spot = SpotDate();
            double days = (date - spot).TotalDays;
            double lastDays = 0;
            decimal[] last = { 0m, 0m };
            foreach (KeyValuePair<string, decimal[]> p in Points.OrderBy(p => TenorDate(p.Key)))
            {
                double tenorDays = (TenorDate(p.Key) - spot).TotalDays;
                if (days <= tenorDays)
                {
                    decimal f = days <= lastDays ? 0m : (decimal)((days - lastDays) / (tenorDays - lastDays));
                    return new[] { last[0] + (p.Value[0] - last[0]) * f, last[1] + (p.Value[1] - last[1]) * f };
                }
                lastDays = tenorDays;
                last = p.Value;
            }
            return days <= 0 ? new[] { 0m, 0m } : last;
        }

        // Spot plus points, to one decimal more than a point.
        public decimal AllIn(bool bid, decimal points)
        {
            return Math.Round((bid ? Bid : Ask) + points / (decimal)Math.Pow(10, Pctg), Pctg + 1);
        }

        public static string Text(decimal value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }

    internal static class PriceRows
    {
        // The config row of a RIC; subscriptions carry the RIC behind a prefix, so the longest RIC it ends with counts.
        public static OtptDataCfgTbl Config(string ric)
        {
            return ServerData.Find<OtptDataCfgTbl>(null, c => !string.IsNullOrEmpty(c.InrDataIdf) && ric != null && ric.EndsWith(c.InrDataIdf))
                .OrderByDescending(c => c.InrDataIdf.Length).FirstOrDefault();
        }

        public static string TenorName(string trmCd)
        {
            YgTerm term = ServerData.Find<YgTerm>(null, t => t.TrmCd == trmCd).FirstOrDefault();
            return term == null ? null : term.Shortname;
        }

        // Type "01" is spot; the others are forwards at the config row's tenor.
        public static DateTime? ValueDate(OtptDataCfgTbl cfg)
        {
            return "01".Equals(cfg.ExrtTxnTpcd) ? (DateTime?)null : Rate.TenorDate(TenorName(cfg.TrmCd));
        }

        public static OfrRate OfrRate(string ric)
        {
            OtptDataCfgTbl cfg = Config(ric);
            Rate rate = cfg == null ? null : Rate.Of(cfg.CcypairEngshtnm);
            if (rate == null)
            {
                return null;
            }
            DateTime? date = ValueDate(cfg);
            decimal[] points = date == null ? new[] { 0m, 0m } : rate.PointsAt(date.Value);
            OfrRate price = new OfrRate
            {
                Inr_Data_Idf = cfg.InrDataIdf, Ccypair_Engshtnm = cfg.CcypairEngshtnm, Ofr_Grpg_Id = cfg.OfrGrpgId,
                Trm_Cd = cfg.TrmCd, Exrt_Txn_Tpcd = cfg.ExrtTxnTpcd, Ofr_Mode_Cd = "00", Fwdswaptospotadj_Pctg = rate.Pctg,
                Prc_Snd_Dt = DateTime.Now.ToString("yyyyMMdd"), Prc_Snd_Tm = DateTime.Now.ToString("HHmmss")
            };
            price.NOMDEntries.Add(new MDEntrie { BySlDrc_Cd = "B", Bss_Prc = rate.Bid, FWD_POINT = points[0], Ofr_Prc = rate.AllIn(true, points[0]) });
            price.NOMDEntries.Add(new MDEntrie { BySlDrc_Cd = "S", Bss_Prc = rate.Ask, FWD_POINT = points[1], Ofr_Prc = rate.AllIn(false, points[1]) });
            return price;
        }

        public static ExtOfrPrice ExtPrice(OtptDataCfgTbl cfg, Rate rate, DateTime? date)
        {
            decimal[] points = date == null ? new[] { 0m, 0m } : rate.PointsAt(date.Value);
            return new ExtOfrPrice
            {
                Inr_Data_Idf = cfg.InrDataIdf, Ccypair_Engshtnm = rate.Symbol, Ofr_Grpg_Id = cfg.OfrGrpgId,
                Exrt_Txn_Tpcd = cfg.ExrtTxnTpcd, Trm_Cd = cfg.TrmCd,
                Exdat = date == null ? null : date.Value.ToString("yyyyMMdd"),
                Ofr_Dt = DateTime.Now.ToString("yyyyMMdd"), Ofr_Tm = DateTime.Now.ToString("HHmmss"),
                Prc_Snd_Dt = DateTime.Now.ToString("yyyyMMdd"), Prc_Snd_Tm = DateTime.Now.ToString("HHmmss"),
                Spot_Buy_Prc = rate.Bid, Spot_Sell_Prc = rate.Ask, Buy_Swppt_Num = points[0], Sell_Swppt_Num = points[1],
                Fwdswaptospotadj_Pctg = rate.Pctg, Dpnbt = rate.Pctg + 1
            };
        }

        public static ExtOfrPrice ExtPrice(string ric)
        {
            OtptDataCfgTbl cfg = Config(ric);
            Rate rate = cfg == null ? null : Rate.Of(cfg.CcypairEngshtnm);
            return rate == null ? null : ExtPrice(cfg, rate, ValueDate(cfg));
        }
    }

    public class PricingDALServer : PushServer, IPricingDALServer
    {
        public GalvefenMsg<List<OfrRate>> GetOfrRates(RParas paras)
        {
            return ServerData.Reply(paras.NOMDENTRIES.Select(r => PriceRows.OfrRate(r.INR_DATA_IDF)).Where(p => p != null).ToList());
        }

        // Subscribing sends the current price of each RIC at once, on the RIC as given.
        public void SubScribePricing(string[] rics)
        {
            Subscribe(rics);
            foreach (string ric in rics)
            {
                OfrRate price = PriceRows.OfrRate(ric);
                if (price != null)
                {
                    ServerData.Publish(ric, price);
                }
            }
        }

        public void UnSubScribePricing(string[] rics)
        {
            Unsubscribe(rics);
        }
    }

    public class RateExternalDALServer : PushServer, IRateExternalDALServer
    {
        public GalvefenMsg<List<ExtOfrPrice>> GetOfrRates(RParas paras)
        {
            return ServerData.Reply(paras.NOMDENTRIES.Select(r => PriceRows.ExtPrice(r.INR_DATA_IDF)).Where(p => p != null).ToList());
        }

        // The price of the pair for any value date (yyyyMMdd), with points interpolated between the tenors.
        public GalvefenMsg<List<ExtOfrPrice>> GetExDatePrice(ExDatePriceParas paras)
        {
            List<ExtOfrPrice> prices = new List<ExtOfrPrice>();
            Rate rate = Rate.Of(paras.CCYPAIR_ENGSHTNM);
            DateTime date;
            if (rate != null && DateTime.TryParseExact(paras.EXDAT, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                OtptDataCfgTbl cfg = new OtptDataCfgTbl { OfrGrpgId = paras.OFR_GRPG_ID, ExrtTxnTpcd = paras.EXRT_TXN_TPCD };
                prices.Add(PriceRows.ExtPrice(cfg, rate, date));
            }
            return ServerData.Reply(prices);
        }

        public void SubScribePricing(string[] rics)
        {
            Subscribe(rics);
            foreach (string ric in rics)
            {
                ExtOfrPrice price = PriceRows.ExtPrice(ric);
                if (price != null)
                {
                    ServerData.Publish(ric, price);
                }
            }
        }

        public void UnSubScribePricing(string[] rics)
        {
            Unsubscribe(rics);
        }
    }

    public class RateInternalDALServer : IRateInternalDALServer
    {
        // The RMDS source names the rates of the ENTITY01 RICs with RMDS in their place; TEXT "T" marks a tradable rate.
        public GalvefenMsg<List<RateStatistic>> RequestRMDS(string ric)
        {
            OfrRate price = PriceRows.OfrRate(ric) ?? PriceRows.OfrRate(ric.Replace("RMDS", "ENTITY01"));
            List<RateStatistic> rows = new List<RateStatistic>();
            if (price != null)
            {
                RateStatistic statistic = new RateStatistic();
                statistic.NOMDENTRIES.AddRange(price.NOMDEntries.Select(e => new RateStatistic.RateMDEntrie { TEXT = "T", BYSLDRC_CD = e.BySlDrc_Cd, OFR_PRC = e.Ofr_Prc }));
                rows.Add(statistic);
            }
            return ServerData.Reply(rows);
        }
    }

    public class PriceModifierDALServer : PushServer, IPriceModifierDALServer
    {
        // The topic a changed modifier is pushed on.
        public const string Topic = "BLENDER.MODIFIER";

        public GalvefenMsg<List<PriceModifier>> Select(Condition condition)
        {
            return ServerData.Select<PriceModifier>(condition);
        }

        public void SubScribe(string[] topics)
        {
            Subscribe(topics);
        }

        public void UnSubScribe(string[] topics)
        {
            Unsubscribe(topics);
        }

        // The pricing administrator's side: sets the modifier of its user, offer group, pair and component, and pushes it.
        public static void Change(PriceModifier modifier)
        {
            Condition same = new Condition();
            same.AndCondition("UserName", modifier.UserName);
            same.AndCondition("Instrument", modifier.Instrument);
            same.AndCondition("CcyPair", modifier.CcyPair);
            same.AndCondition("ModifierType", modifier.ModifierType);
            if (ServerData.Update(modifier, same) == 0)
            {
                ServerData.Insert(modifier);
            }
            ServerData.Publish(Topic, modifier);
        }
    }
}
