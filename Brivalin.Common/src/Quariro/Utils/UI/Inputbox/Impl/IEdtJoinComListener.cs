/*
 * Declares three callbacks; every one receives a control id string, and only the data-source
 * callback also receives a DataTable.
 */
using System.Data;

namespace Brivalin.Quariro.Utils.UI.Inputbox.Impl
{
    public interface IEdtJoinComListener
    {
        /// <summary>
        /// 获取自动完成弹出框数据源
        /// </summary>
        void EdtJoinCom_GetDataSource(DataTable table, string UserControlId);
        void EdtJoinCom_ShortNameLeave(string UserControlId);
        void EdtJoinCom_SelectValue(string UserControlId);
    }
}
