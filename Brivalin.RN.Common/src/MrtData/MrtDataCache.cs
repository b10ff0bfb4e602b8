/*
 * Keeps the most recent full-refresh snapshot per symbol in a thread-safe dictionary, where each
 * Set replaces the older snapshot and returns the one stored. Get gives null for an unknown or
 * null symbol instead of throwing.
 */
using System.Collections.Concurrent;
using Galvefen.Model.RN.MO.Message;

// The latest streaming snapshot of each symbol (IMrtDataCache of MrtDataHandler).
namespace Brivalin.RN.Common.MrtData
{
    public class MrtDataCache : IMrtDataCache
    {
        private readonly ConcurrentDictionary<string, MarketDataSnapshotFullRefresh> prices = new ConcurrentDictionary<string, MarketDataSnapshotFullRefresh>();

        public MarketDataSnapshotFullRefresh Set(MarketDataSnapshotFullRefresh price)
        {
            prices[price.Symbol] = price;
            return price;
        }

        public MarketDataSnapshotFullRefresh Get(string symbol)
        {
            MarketDataSnapshotFullRefresh price;
            return symbol != null && prices.TryGetValue(symbol, out price) ? price : null;
        }
    }
}
