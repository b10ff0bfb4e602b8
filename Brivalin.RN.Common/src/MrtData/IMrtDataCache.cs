/*
 * Caches market snapshots: OnMrtData continues with whatever Set returns, and GetMarDatas skips
 * symbols for which Get returns null.
 */
using Galvefen.Model.RN.MO.Message;

namespace Brivalin.RN.Common.MrtData
{
    public interface IMrtDataCache
    {
        MarketDataSnapshotFullRefresh Set(MarketDataSnapshotFullRefresh price);
        MarketDataSnapshotFullRefresh Get(string symbol);
    }
}
