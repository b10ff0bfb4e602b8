/*
 * Callback pair invoked per subscriber by MrtDataHandler, OnNewPrice first and then OnMrtData.
 */
using Galvefen.Model.RN.MO.Message;

namespace Brivalin.RN.Common.MrtData
{
    public interface ISubScribeMrtData
    {
        void OnMrtData(MarketDataSnapshotFullRefresh marketData);
        void OnNewPrice(NewPrice newPrice);
    }
}
