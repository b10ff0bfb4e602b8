/*
 * Callback contract whose OnPrice method receives ExtOfrPrice updates.
 */
using Galvefen.Model.Pricing;

namespace Brivalin.Common.Price.ExtPrice
{
    /// <summary>
    /// 订阅价格源
    /// </summary>
    public interface ISubScribeExtPrice
    {
        void OnPrice(ExtOfrPrice price);
    }
}
