using System.Drawing;

namespace Brivalin.Frame.Imp
{
    /// <summary>
    /// 主窗体接口
    /// </summary>
    public interface IMainForm
    {
        /// <summary>
        /// 添加模块
        /// </summary>
        /// <param name="id"></param>
        void AddModule(string id);

        /// <summary>
        /// Second way to add a module by id alongside AddModule.
        /// </summary>
        void AddModule2(string id);

        /// <summary>
        /// 根据名字和配置信息，添加主窗体功能模块面板
        /// </summary>
        /// <param name="id">名字配置信息</param>
        /// <param name="isNewTap">是否是打开新标签</param>
        void AddModule(string id, bool isNewTap);
        /// <summary>
        /// 打开工作台
        /// </summary>
        /// <param name="key">工作区配置信息id</param>
        void OpenWorkspace(string key);
        /// <summary>
        /// Shows a tooltip with this text and title at the given point.
        /// </summary>
        void ShowToolTip(string msg, string title, Point point);
        /// <summary>
        /// Like ShowToolTip, but the tooltip stays until ClearToolTip is called.
        /// </summary>
        void ShowToolTipForever(string msg, string title, Point point);
        void ClearToolTip();

        /// <summary>
        /// Shows the message in the main window's status area.
        /// </summary>
        void SetStatus(string msg);
        /// <summary>
        /// 切换到'主页'
        /// </summary>
        void ResetWorkspace();

        /// <summary>
        /// 长时间无操作自动注销
        /// </summary>
        void AutoLogout();
    }
}
