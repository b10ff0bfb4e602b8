namespace Brivalin.Frame.Utils {
    using System;
    using Galvefen.Foundation.Utils.Logger;

    /// <summary>
    /// 调试控制台(当前支持仅控制台打印)
    /// </summary>
    public class BrivalinConsole {
        /// <summary>
        /// 仅控制台打印(控制台打印,并设置无换行)
        /// </summary>
        /// <param name="obj">对象</param>
        public static void Write(
            object obj) {
            // Plain objects go to Debug level.
            LoggerManager.Instance().GetRootLogger().Debug(obj);
        }

        /// <summary>
        /// 仅控制台打印(控制台打印,并设置换行)
        /// </summary>
        /// <param name="obj">对象</param>
        public static void WriteLine(
            object obj) {
            LoggerManager.Instance().GetRootLogger().Debug(obj);
        }

        /// <summary>
        /// 仅控制台打印(控制台打印,并设置无换行)
        /// </summary>
        /// <param name="e">错误日志</param>
        public static void Write(
            Exception e) {
            // Exceptions go to Error level with an empty message, so the exception itself is the
            // only content.
            LoggerManager.Instance().GetRootLogger().Error("", e);
        }

        /// <summary>
        /// 仅控制台打印(控制台打印,并设置换行)
        /// </summary>
        /// <param name="e">错误日志</param>
        public static void WriteLine(
            Exception e) {
            LoggerManager.Instance().GetRootLogger().Error("", e);
        }

        /// <summary>
        /// 仅控制台打印(控制台打印,并设置无换行)
        /// </summary>
        /// <param name="format">格式化字符串</param>
        /// <param name="args">格式化参数</param>
        public static void Write(
            string format, params object[] args) {
            // Formatting is delegated to the logger's DebugFormat with the same argument rules as
            // string.Format.
            LoggerManager.Instance().GetRootLogger().DebugFormat(format, args);
        }

        /// <summary>
        /// 仅控制台打印(控制台打印,并设置换行)
        /// </summary>
        /// <param name="format">格式化字符串</param>
        /// <param name="args">格式化参数</param>
        public static void WriteLine(
            string format, params object[] args) {
            LoggerManager.Instance().GetRootLogger().DebugFormat(format, args);
        }
    }
}
