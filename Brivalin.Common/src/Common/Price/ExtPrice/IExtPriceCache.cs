/*
 * ExtOfrPrice cache with Start and Stop. Set returns an ExtOfrPrice, and Get looks up by type,
 * instrument, symbol and tenor, or by ric.
 */
using Galvefen.Model.Pricing;

namespace Brivalin.Common.Price.ExtPrice
{
    /// <summary>
    /// 外汇价格缓存
    /// </summary>
    public interface IExtPriceCache
    {
        void Start();

        ExtOfrPrice Set(ExtOfrPrice price);

        ExtOfrPrice Get(string type, string instrument, string symbol, string tenor);

        ExtOfrPrice Get(string ric);

        void Stop();
    }
}
