/*
 * A short-name text box sits beside a full-name button editor with a hidden text box, and the
 * button opens a ListTableUITree window. After showing the window, the button handler sleeps one
 * second on the calling thread and then calls TreeData on it, all inside a try that logs any
 * exception. Data arrives through a single IEdtJoinComListener, which is also told when the window
 * closes, when Enter is pressed on a non-blank short name and when focus leaves after an edit, so
 * it must be registered before use.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Quariro.Utils.UI.Inputbox.Impl;
using Galvefen.Foundation.Utils.Logger;
using Brivalin.Quariro.Utils.Core;
using Brivalin.Plugin.Imp;
using System.Threading;
using Brivalin.Common;
namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public partial class XtraEdtJoinComTree : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Latest tree window; it is disposed on the next button press or together with this
        /// control.
        /// </summary>
        private ListTableUITree m_ListTable = null;
        private IEdtJoinComListener m_EdtIoinComListener = null;
        /// <summary>
        /// Armed by any short-name change and disarmed on Leave, so a run of edits produces one
        /// leave notice.
        /// </summary>
        private bool m_flag = false;
        /// <summary>
        /// Identifies this control in listener calls, which lets one listener serve several
        /// controls.
        /// </summary>
        private string m_UserControlId = "";
        private string m_Title = "Folder";
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        public XtraEdtJoinComTree()
        {
            InitializeComponent();

            m_ShortName.Text = "";
            m_FullName.Text = "";
            this.Disposed += new EventHandler(XtraEdtJoinComTree_Disposed);
            m_ShortName.ContextMenu = new ContextMenu();
        }

        /// <summary>
        /// The window is a separate form outside Controls, so it needs its own dispose.
        /// </summary>
        private void XtraEdtJoinComTree_Disposed(object sender, EventArgs e)
        {
            if (m_ListTable != null && !m_ListTable.IsDisposed)
            {
                m_ListTable.Dispose();
            }

        }

        public string UserControlId
        {
            get { return m_UserControlId; }
            set { m_UserControlId = value; }
        }

        /// <summary>
        /// 文件夹名称
        /// </summary>
        public String ShortName
        {
            get { return this.m_ShortName.Text; }
            set { this.m_ShortName.Text = value; }
        }

        /// <summary>
        /// 文件夹全名
        /// </summary>
        public String FullName
        {
            get { return this.m_FullName.Text; }
            set { this.m_FullName.Text = value; }
        }


        /// <summary>
        /// 设置验证错误信息
        /// </summary>
        /// <param name="Error"></param>
        public void SetError(string Error)
        {
            m_dxErrorProvider.SetError(m_ShortName, Error);
        }

        /// <summary>
        /// 将控件文本内置空
        /// </summary>
        public void Clear()
        {
            ShortName = "";
            FullName = "";
        }

        /// <summary>
        /// 清除验证错误
        /// </summary>
        public void ClearError()
        {
            m_dxErrorProvider.ClearErrors();
        }

        /// <summary>
        /// 存在检验错误
        /// </summary>
        /// <returns></returns>
        public bool HasError()
        {
            return m_dxErrorProvider.HasErrors;
        }

        /// <summary>
        /// 添加监听
        /// </summary>
        /// <param name="listener"></param>
        public void AddEdtJoinComListener(IEdtJoinComListener listener)
        {
            this.m_EdtIoinComListener = listener;
        }

        /// <summary>
        /// 点击列表选项，将数据显示到控件中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Name2_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Wraps the whole press, so failures while building, filling or showing the window are
            // logged, not thrown.
            try
            {

                if (m_ShortName.Enabled == false)
                {
                    return;
                }
                //点击列表选项，将数据显示到控件中。
                if (m_dxErrorProvider.HasErrors)
                {
                    // With the short name emptied, InitDataSource asks the listener for data
                    // instead of resetting the table.
                    m_dxErrorProvider.ClearErrors();
                    m_ShortName.Text = "";

                }

                // Only a window with a created handle is disposed; an unshown one is simply
                // replaced.
                if (m_ListTable != null && m_ListTable.IsHandleCreated && !m_ListTable.IsDisposed)
                {
                    m_ListTable.Dispose();

                }

                m_ListTable = new ListTableUITree(m_ShortName, m_FullName, m_EdtIoinComListener, UserControlId);
                m_ListTable.FormClosed += new FormClosedEventHandler(ListTable_FormClosed);
                InitDataSource();
                Control control = getParentControl();
                Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Info(control);
                m_ListTable.Text = Title;
                if (control != null)
                {
                    // Shown as an owned window when a form or plugin host is found above;
                    // otherwise it opens unowned.
                    m_ListTable.Show(control);
                }
                else
                {
                    m_ListTable.Show();
                }
                // Blocks the UI thread for one second between Show and TreeData; neither window
                // responds or repaints until the handler returns.
                Thread.Sleep(1000);
                m_ListTable.TreeData();//加载树节点
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }

        }

        /// <summary>
        /// 获取最上级控件，一般为窗体对象
        /// </summary>
        /// <returns></returns>
        private Control getParentControl()
        {
            // Begins at Parent and climbs until a Form or IPluginDevImpl, returning null if the
            // chain ends first.
            Control con = this;
            do
            {
                con = con.Parent;
            }
            while (con != null && !(con is IPluginDevImpl) && !(con is Form));
            return con;
        }

        private void ListTable_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.m_EdtIoinComListener.EdtJoinCom_SelectValue(UserControlId);
        }

        /// <summary>
        /// 初始化树形层级菜单
        /// </summary>
        void InitDataSource()
        {
            try
            {
                // Non-empty short name: the table is cleared and left with what AddNewRow() adds,
                // and the listener is not asked. Empty short name: the table is cleared and filled
                // only by the listener, with no blank row first.
                if (!string.IsNullOrEmpty(this.m_ShortName.Text))
                {
                    m_ListTable.m_DataTable.Clear();
                    m_ListTable.AddNewRow();
                }
                else
                {
                    m_ListTable.m_DataTable.Clear();
                    m_EdtIoinComListener.EdtJoinCom_GetDataSource(m_ListTable.m_DataTable, m_UserControlId);
                }

            }
            catch (Exception e)
            {
                // A missing listener or a failed load is logged by message, and the button handler
                // goes on to show the window.
                LogHelper.Error(e.Message);
            }

        }

        /// <summary>
        /// 手动编辑文件夹名称的时候，光标离开时改变FullName的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortName_Leave(object sender, EventArgs e)
        {
            // Skips the notice when nothing has changed since the last leave.
            if (!m_flag)
            {
                return;
            }
            m_flag = false;
            m_EdtIoinComListener.EdtJoinCom_ShortNameLeave(m_UserControlId);

        }

        /// <summary>
        /// 模糊查询edit控件的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortName_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)//回车
            {
                // Trimmed text goes to the listener; blank or whitespace-only text sends nothing.
                if (!string.IsNullOrEmpty(this.m_ShortName.Text.Trim()))
                {
                    m_EdtIoinComListener.EdtJoinCom_SelectValue(this.m_ShortName.Text.Trim());
                }

            }

        }

        /// <summary>
        /// XtraEdtJoinCom改变事件：修改查询按钮修改ShortName，TreeList修改FullName
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShortName_EditValueChanged(object sender, EventArgs e)
        {
            // Changes made through ShortName or Clear set it as well, not just typing.
            m_flag = true;
        }
    }
}
