/*
 * External price contract with Start and Stop around its use. Receivers implementing
 * ISubScribeExtPrice subscribe and unsubscribe by PriceParas, either singly or in lists. OnPrice
 * accepts a raw object, and the GetNewPrice calls pull ExtOfrPrice values.
 */
using System.Collections.Generic;
using Galvefen.Model.Pricing;

namespace Brivalin.Common.Price.ExtPrice
{
    /// <summary>
    /// 外汇价格统一接口
    /// </summary>
    public interface IExtPrice
    {
        void Start();

        void SubScribePrice(PriceParas paras, ISubScribeExtPrice subScribePrice);

        void UnSubScribePrice(PriceParas paras, ISubScribeExtPrice subScribePrice);

        void SubScribePrices(List<PriceParas> paras, ISubScribeExtPrice subScribePrice);

        void UnSubScribePrices(List<PriceParas> paras, ISubScribeExtPrice subScribePrice);

        ExtOfrPrice GetNewPrice(PriceParas paras);

        List<ExtOfrPrice> GetNewPrices(List<PriceParas> paras);

        void OnPrice(object o);

        void Stop();

        /// <summary>
        /// Takes the same PriceParas as GetNewPrice but returns a RateStatistic instead of an
        /// ExtOfrPrice.
        /// </summary>
        RateStatistic GetNewPriceNS(PriceParas paras);

        List<RateStatistic> GetNewPricesNS(List<PriceParas> paras);
    }
}
