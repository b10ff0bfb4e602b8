/*
 * Quote request that also receives the resulting market data, since RFQ registers it as a
 * subscriber under topics built from each MarketDataRequest.
 */
using System.Collections.Generic;
using MarketDataRequest = Galvefen.Model.RN.MO.Message.MarketDataRequest;

namespace Brivalin.RN.Common.MrtData
{
    /// <summary>
    /// 询价请求
    /// </summary>
    public interface IRFQ : ISubScribeMrtData
    {
        List<MarketDataRequest> MarketDataRequest { get; }

    }
}
