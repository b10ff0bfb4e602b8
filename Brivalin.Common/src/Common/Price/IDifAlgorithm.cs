using Brivalin.Common.Core;
using Galvefen.Model.YuKon;

namespace Brivalin.Common.Price
{
    /// <summary>
    /// Derives one price for a value date from several source prices.
    /// </summary>
    public interface IDifAlgorithm
    {
        /// <summary>
        /// 报价计算
        /// </summary>
        /// <param name="date">起息日期</param>
        /// <param name="prices">外部价格源的一些报价参数集合</param>
        /// <returns>新的价格源</returns>
        Price Compute(string date, params Price[] prices);
    }
}
