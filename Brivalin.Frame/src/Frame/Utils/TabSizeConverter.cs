namespace Brivalin.Frame.Utils {
    using System;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// 标签大小转换
    /// </summary>
    public class TabSizeConverter : IMultiValueConverter {
        /// <summary>
        /// 转换方法(修改大小)
        /// </summary>
        /// <param name="values">大小集合</param>
        /// <param name="targetType">目标类型</param>
        /// <param name="parameter">转换参数</param>
        /// <param name="culture">国际化配置信息</param>
        /// <returns>转换结果</returns>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture) {
            // Each tab gets an equal share of the control width. For example, 600 px with 4 tabs
            // gives 150. A share of 1 px or less returns 0.
            var tabControl = values[0] as TabControl;
            var length = tabControl.ActualWidth / tabControl.Items.Count;
            return length <= 1 ? 0 : length;
        }

        /// <summary>
        /// 反向转换方法(无)
        /// </summary>
        /// <param name="value">转换数值</param>
        /// <param name="targetTypes">目标类型</param>
        /// <param name="parameter">参数</param>
        /// <param name="culture">区域对象</param>
        /// <returns>不支持</returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) {
            // One-way converter. Binding back is not supported.
            throw new NotSupportedException();
        }
    }
}
