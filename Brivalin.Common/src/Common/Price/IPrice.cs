/*
 * Price contract built on OfrRate, with Start and Stop around its use. GetNewPrice and
 * GetNewPrices pull rates by PriceParas, and GetNewPrice2 returns a NewPrice instead.
 * ISubScribePrice receivers subscribe and unsubscribe singly or in lists, and OnPrice takes a raw
 * object.
 */
using System.Collections.Generic;
using Brivalin.Common.Core;
using Galvefen.Model.Pricing;

namespace Brivalin.Common.Price
{
    public interface IPrice
    {
        void Start();

        OfrRate GetNewPrice(PriceParas paras);

        NewPrice GetNewPrice2(PriceParas paras);

        void SubScribePrice(PriceParas paras, ISubScribePrice subScribePrice);

        void UnSubScribePrice(PriceParas paras, ISubScribePrice subScribePrice);

        List<OfrRate> GetNewPrices(List<PriceParas> paras);

        void SubScribePrices(List<PriceParas> paras, ISubScribePrice subScribePrice);

        void UnSubScribePrices(List<PriceParas> paras, ISubScribePrice subScribePrice);

        void OnPrice(object o);

        void Stop();
    }
}
