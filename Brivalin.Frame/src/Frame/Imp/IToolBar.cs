/*
 * Describes what a toolbar gives its host: a DevExpress image set, the DevExpress bar items to
 * show, and a Chinese and an English display name.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;

namespace Brivalin.Frame.Imp
{
    /// <summary>
    /// 工具栏接口
    /// </summary>
    public interface IToolBar
    {
        #region 获得工具条图标集

        /// <summary>
		/// 获得工具条图标集
		/// </summary>
        /// <returns></returns>
        DevExpress.Utils.Images GetImages();

        #endregion

        #region 获得工具条按钮集

        /// <summary>
		/// 获得工具条按钮集
		/// </summary>
        DevExpress.XtraBars.BarItem[] GetBarItems();

        #endregion

        #region 获得工具条中文名称

        string GetNameCN();

        #endregion

        #region 获得工具条英文名称
        string GetNameEN();

        #endregion
    }
}
