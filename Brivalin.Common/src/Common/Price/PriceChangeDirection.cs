/*
 * Three states for a price move: no change, up or down.
 */
namespace Brivalin.Common.Price
{
    /// <summary>
    /// 价格变动方向
    /// </summary>
    public enum PriceChangeDirection
    {
        NoChange,
        Up,
        Down
    }
}
