using Brivalin.Common.Format.Table;

namespace Brivalin.Common.Format.Imp
{
    /// <summary>
    /// 格式监听
    /// </summary>
    public interface FormatListener
    {
        /// <summary>
        /// 读取表格式
        /// </summary>
        /// <returns>表格式</returns>
        FormatPropertyTable GetFormatTable();  
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="obj">表格式</param>
        void SetFormatTable(FormatPropertyTable obj);
    }
}
