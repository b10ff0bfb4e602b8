/*
 * Callback signature passing a trade side and a price.
 */
namespace Brivalin.UI.CRateControl
{
    public delegate void CRateDel(Side side, decimal price);
}
