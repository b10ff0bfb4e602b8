using DevExpress.Utils.Drawing;
using System.Drawing;
using DevExpress.Utils.Gesture;

namespace Brivalin.UI.CRateControl
{
    /// <summary>
    /// 报价控件显示的指定格式字符
    /// </summary>
    public class CRateC
    {
        /// <summary>
        /// 显示的字符和区域
        /// </summary>
        public RectangleF Rec;

        /// <summary>
        /// 该字符表示的价格
        /// eg:1.36893中的每一个数字都表示一个价格
        /// </summary>
        public decimal Price;

        /// <summary>
        /// 价格的方向（BID、ASK）
        /// </summary>
        public Side Side;
    }
}
