/*
 * Trade sides buy and sell, and add, remove or update actions.
 */
namespace Brivalin.UI.CRateControl
{
    public enum Side
    {
        Buy, Sell
    }

    public enum OptAction
    {
        Add ,
        Remove ,
        Update,
    }
}
