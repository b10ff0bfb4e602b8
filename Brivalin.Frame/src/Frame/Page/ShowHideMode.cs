namespace Brivalin.Frame.Page
{
    /// <summary>
    /// Auto is first, so it is the enum's default value.
    /// </summary>
    public enum ShowHideMode
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto,
        /// <summary>
        /// 显示
        /// </summary>
        Show,
        /// <summary>
        /// 隐藏
        /// </summary>
        Hide,
    }
}
