namespace Brivalin.Frame.Page
{
    /// <summary>
    /// Chooses between two layout styles, Mtf and Brivalin.
    /// </summary>
    public enum LayoutStyle
    {
        /// <summary>
        /// 法一
        /// </summary>
        Mtf,
        /// <summary>
        /// 法二
        /// </summary>
        Brivalin
    }
}
