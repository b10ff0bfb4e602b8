namespace Brivalin.Frame.Utils {
    using Brivalin.Frame.Language;
    using Brivalin.Frame.Module;
    using Brivalin.Frame.Page;
    using Brivalin.Frame.UI;
    using Brivalin.Quariro.Utils.Public.Objects;

    /// <summary>
    /// 默认环境
    /// </summary>
    public class DefaultEnv {
        /// <summary>
        /// 默认主题
        /// </summary>
        public static string Theme { get; private set; } = Utils.Theme.White;

        /// <summary>
        /// 默认主色调
        /// </summary>
        public static string MainColor { get; private set; } = Utils.MainColor.Engaging;

        /// <summary>
        /// 默认控件主工程是否显示
        /// </summary>
        public static bool AppVisible { get; private set; } = true;

        /// <summary>
        /// 默认工具条是否显示
        /// </summary>
        public static bool ToolbarVisible { get; private set; } = true;

        /// <summary>
        /// 默认状态是否显示
        /// </summary>
        public static bool StatusbarVisible { get; private set; } = true;

        /// <summary>
        /// 默认模块边框是否显示
        /// </summary>
        public static ShowHideMode ModuleBorder { get; private set; } = ShowHideMode.Show;

        /// <summary>
        /// 默认模块标题是否显示
        /// </summary>
        public static ShowHideMode ModuleTitle { get; private set; } = ShowHideMode.Auto;

        /// <summary>
        /// 默认模块工具栏是否显示
        /// </summary>
        public static ShowHideMode ModuleToolbar { get; private set; } = ShowHideMode.Auto;

        /// <summary>
        /// 默认启动风格
        /// </summary>
        public static LayoutStyle StartupStyle { get; private set; } = LayoutStyle.Brivalin;

        /// <summary>
        /// 是否配置变量
        /// </summary>
        public static bool UserDefaultStartup { get; private set; } = true;

        /// <summary>
        /// 登出时是否保存布局
        /// </summary>
        public static bool LogoutSaveLayout { get; private set; } = true;

        /// <summary>
        /// 是否启用弹窗窗口
        /// </summary>
        public static bool EnablePopupWindow { get; set; } = true;
    }
}
