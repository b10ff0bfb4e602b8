/*
 * Callback contract whose OnPrice method receives OfrRate updates.
 */
using Galvefen.Model.Pricing;

namespace Brivalin.Common.Price
{
    /// <summary>
    /// 订阅价格源
    /// </summary>
    public interface ISubScribePrice
    {
        void OnPrice(OfrRate price);
    }
}
