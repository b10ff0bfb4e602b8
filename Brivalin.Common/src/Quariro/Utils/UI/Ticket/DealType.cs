namespace Brivalin.Quariro.Utils.UI.Ticket
{
    /// <summary>
    /// Values are fixed explicitly, so stored numbers keep meaning; None is zero and the default.
    /// </summary>
    public enum DealType
    {
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
        /// <summary>
        /// 远期
        /// </summary>
        FWD = 1,
        /// <summary>
        /// 即期
        /// </summary>
        SPOT = 2,
        /// <summary>
        /// 掉期
        /// </summary>
        SWAP = 3
    }
}
