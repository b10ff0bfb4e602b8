/*
 * Combines a short-name text box and a button editor into one lookup control. Pressing the button
 * prepares a ListTableEvent, opens a MelvariaListTableUI owned by the nearest plugin or form
 * ancestor, and on close reports ListTableEvent.SelectRow through OnSelectValue. The
 * ListTableEvent carries the column names, the selected row and a DataTable with Short Name and
 * Name columns that includes a blank row. Callers fill that table in an OnShowListTable handler,
 * and they attach errors to the short-name box through SetError and HasError.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brivalin.Plugin.Imp;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
	public class MelvariaEditJoinCom : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_dxErrorProvider;
        private DevExpress.XtraEditors.TextEdit _ShortName;
        private DevExpress.XtraEditors.ButtonEdit _FullName;
        /// <summary>
        /// Holds the error provider, so Dispose(bool) releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public delegate void SelectRowEventHandler(object serder,SelectRowEvent e);
        /// <summary>
        /// 选中行时触发的事件
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("选中行时触发的事件")]
        public event SelectRowEventHandler OnSelectValue;         

        #region 字段属性设置
        /// <summary>
        /// Created with the control and reused between button presses unless replaced through the
        /// internal setter; InitDataSource either narrows it or rebuilds it on each press.
        /// </summary>
        private ListTableEvent _ListTableEvent = new ListTableEvent();
        /// <summary>
        /// ListTable父窗体调用ListTable窗体时传入的参数
        /// </summary>
        internal ListTableEvent ListTableEvent
        {
            get { return _ListTableEvent; }
            set { this._ListTableEvent = value; }
        }
        /// <summary>
        /// 当ShortName的值经过改变再次弹出ListTable窗体时否则不弹出
        /// </summary>
        private bool m_flag = false;

        private string _Title = "Folder";
        /// <summary>
        /// 标题
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("标题")]
        [System.ComponentModel.DefaultValue("Folder")]
        public string Title
        {
            get
            {
                return this._Title;
            }
            set
            {
                this._Title = value;
            }
        }

        /// <summary>
        /// 查找窗口
        /// </summary>
        MelvariaListTableUI m_ListTable = null;

        /// <summary>
        /// 短名
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("短名称")]
        [System.ComponentModel.DefaultValue("Short Name")]
        public string ShortName
        {
            // Reads and writes the inner text box directly; InitializeComponent sets its MaxLength
            // to 16.
            get { return _ShortName.Text; }
            set { _ShortName.Text = value;}
               
               
        }

        /// <summary>
        /// 全名
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("全名称")]
        [System.ComponentModel.DefaultValue("Name")]
        public string FullName
        {
            get { return _FullName.Text; }
            set { _FullName.Text = value; }
        }

        /// <summary>
        /// ShortName 的Text值发生改变是发生
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("ShortName 的Text值发生改变是发生")]
        public new event EventHandler ShortName_TextChanged
        {
            add
            {
                // Handlers attach to the inner _ShortName, so they receive that TextEdit as
                // sender, not this control.
                this._ShortName.TextChanged += value;
            }
            remove
            {
                this._ShortName.TextChanged -= value;
            }
        }

        /// <summary>
        /// ShortName 的失去焦点时发生
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("ShortName 的失去焦点时发生")]
        public new event EventHandler ShortName_Leave
        {
            add
            {
                this._ShortName.Leave += value;
            }
            remove
            {
                _ShortName.Leave -= value;
            }
        }

        /// <summary>
        /// 当显示ListTable时将触发该事件获取数据源
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("显示ListTable时触发该事件，获取数据源")]
        public event ShowListTableEventHandler OnShowListTable;
        /// <summary>
        /// 当显示ListTable时将触发该事件获取数据源
        /// </summary>
        public delegate void ShowListTableEventHandler(object serder, ListTableEvent e);

        #endregion

        public MelvariaEditJoinCom()
        {
            InitializeComponent();
            // The list window is a separate form rather than a child control, so it is disposed
            // explicitly when this control is disposed.
            this.Disposed += MelvariaEditJoinCom_Disposed;
        }

        /// <summary>
        /// UserControl Disposed Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MelvariaEditJoinCom_Disposed(object sender, System.EventArgs e)
        {
            if (m_ListTable != null && !m_ListTable.IsDisposed)
            {
                m_ListTable.Dispose();
            }
        }

        /// <summary>
        /// 设置错误提示
        /// </summary>
        /// <param name="Error"></param>
        public void SetError(string Error)
        {
            // The error icon is attached to the short-name box. FullName_ButtonClick clears any
            // such error together with both values before opening the list.
            m_dxErrorProvider.SetError(this._ShortName, Error);
        }

        /// <summary>
        /// 清除值
        /// </summary>
        public void Clear()
        {
            ShortName = "";
            FullName = "";
        }

        /// <summary>
        /// 清除提示
        /// </summary>
        public void ClearError()
        {
            m_dxErrorProvider.ClearErrors();
        }

        /// <summary>
        /// 判断是否有错误
        /// </summary>
        /// <returns></returns>
        public bool HasError()
        {
            return m_dxErrorProvider.HasErrors;
        }

        /// <summary>
        /// 短名称失去焦点时重置改变标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShortName_Leave(object sender, EventArgs e)
        {
            if (!m_flag)
            {
                return;
            }
            m_flag = false;
        }

        private void OnShortName_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void OnShortName_EditValueChanged(object sender, EventArgs e)
        {
            // Marks the short name as changed; OnShortName_Leave clears the mark.
            m_flag = true; 
        }        

        /// <summary>
        /// 点击BUTTON弹出LIST TABLE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FullName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Lookups are refused while the short-name box is disabled.
            if (!_ShortName.Enabled)
            {
                return;
            }
            if (m_dxErrorProvider.HasErrors)
            {
                // An outstanding error wipes both values as well as the error. InitDataSource then
                // sees an empty short name and rebuilds the table instead of filtering it.
                m_dxErrorProvider.ClearErrors();
                Clear();
            }
            // Only one list window exists per control: an earlier one, open or closed, is disposed
            // before a new one is built.
            if (m_ListTable != null && !m_ListTable.IsDisposed)
            {
                m_ListTable.Dispose();                
            }
            // The data source is prepared before the window is constructed with this control as
            // its argument.
            InitDataSource();
            m_ListTable = new MelvariaListTableUI(this);

            m_ListTable.FormClosed += ListTable_FormClosed;
                // The window is shown modeless. With an owner found, it stays tied to that plugin
                // view or form; otherwise it opens with no owner.
                Control parent = this.getParentControl();
            m_ListTable.Text = Title;
            if (parent != null)
            {
                m_ListTable.Show(parent);
            }
            else
            {
                m_ListTable.Show();
            }
        }

        /// <summary>
        /// ListTable窗体关闭时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ListTable_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Raised on every close, whether or not a choice was made, passing whatever
            // ListTableEvent.SelectRow holds at that moment.
            if (OnSelectValue != null)
            {
                OnSelectValue(this, this.ListTableEvent.SelectRow);
            }
            
       }

        private Control getParentControl()
        {
            // The loop starts from the parent, so the control itself is never returned. The walk
            // stops at the first ancestor that is an IPluginDevImpl or a Form, or yields null at
            // the top of the chain.
            Control control = this;
            do
            {
                control = control.Parent;
            } while (control != null && !(control is IPluginDevImpl || control is System.Windows.Forms.Form));
            return control;
        }

        /// <summary>
        /// 根据ShortName的值，获取ListTable的不同的内存视图并初始化该视图
        /// </summary>
        private void InitDataSource()
        {
            // With a short name and a selected row present, the table is narrowed to the current
            // selection and OnShowListTable is not raised, so no data is reloaded.
            if (!string.IsNullOrEmpty(_ShortName.Text) && this.ListTableEvent.SelectRow.Row != null)
            {
                this.ListTableEvent.FilterSelectRow();
            }
            else
            {
                // Otherwise, the table is reset to one blank row before handlers are
                // asked to add the data rows.
                this.ListTableEvent.DataTable.Clear();
                this.ListTableEvent.AddNullRow();
                // A handler receives the table holding only the blank row and adds its data
                // through the event argument.
                if (OnShowListTable != null)
                {
                    OnShowListTable(this, this.ListTableEvent);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the error provider, so it is released here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ShortName = new DevExpress.XtraEditors.TextEdit();
            this._FullName = new DevExpress.XtraEditors.ButtonEdit();
            this.m_dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._FullName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel.Controls.Add(this._ShortName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._FullName, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(447, 21);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // _ShortName
            // 
            this._ShortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this._ShortName.EnterMoveNextControl = true;
            this._ShortName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ShortName.Location = new System.Drawing.Point(0, 0);
            this._ShortName.Margin = new System.Windows.Forms.Padding(0);
            this._ShortName.Name = "_ShortName";
            this._ShortName.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this._ShortName.Properties.Appearance.Options.UseFont = true;
            this._ShortName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this._ShortName.Properties.MaxLength = 16;
            this._ShortName.Size = new System.Drawing.Size(89, 20);
            this._ShortName.TabIndex = 0;
            this._ShortName.Leave += new System.EventHandler(this.OnShortName_Leave);
            this._ShortName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnShortName_KeyDown);
            // 
            // _FullName
            // 
            this._FullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this._FullName.EnterMoveNextControl = true;
            this._FullName.Location = new System.Drawing.Point(92, 0);
            this._FullName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this._FullName.Name = "_FullName";
            this._FullName.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this._FullName.Properties.Appearance.Options.UseFont = true;
            this._FullName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._FullName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._FullName.Size = new System.Drawing.Size(355, 20);
            this._FullName.TabIndex = 1;
            this._FullName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FullName_ButtonClick);
            // 
            // m_dxErrorProvider
            // 
            this.m_dxErrorProvider.ContainerControl = this;
            // 
            // MelvariaEditJoinCom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "MelvariaEditJoinCom";
            this.Size = new System.Drawing.Size(447, 21);
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._FullName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
	

	/// <summary>
	/// 用于选中行时触发的参数
	/// </summary>
	public class SelectRowEvent: EventArgs
	{
		private string _ShortName = "";
		private string _Name = "";
        /// <summary>
        /// The row treated as selected. InitDataSource and FilterSelectRow compare it by reference
        /// with the rows of ListTableEvent.DataTable.
        /// </summary>
        private DataRow _Row = null;

        public string ShortName
        {
            get { return _ShortName; }
            set { _ShortName= value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name= value; }
        }

        public DataRow Row
        {
            get { return _Row; }
            set { _Row = value; }
        }

        public SelectRowEvent()
        {
        }
    }

    /// <summary>
	/// ListTable窗体初始化时传入的参数
	/// </summary>
    public class ListTableEvent : EventArgs
    {
        /// <summary>
        /// Starts with no Row, so the first InitDataSource call always takes the rebuild branch.
        /// </summary>
        public SelectRowEvent _SelectRow = new SelectRowEvent();
        /// <summary>
        /// 选中的值
        /// </summary>
        public SelectRowEvent SelectRow
        {
            get { return _SelectRow; }
            set { _SelectRow = value; }
        }

        private string _ShortName = "";
        private string _Name = "";
        private string _Desplay = "";
        private DataTable _DataTable = new DataTable();

        public DataTable DataTable
        {
            get { return _DataTable; }
            set { _DataTable = value; }
        }

        /// <summary>
        /// ListTable窗体中指定当列显示的名称
        /// </summary>
        public string ShortName
        {
            get { return _ShortName; }
            // Also writes the name into the current SelectRow; a SelectRow assigned later does not
            // receive it.
            set { _SelectRow.ShortName = _ShortName = value; }
        }

        /// <summary>
        /// ListTable窗体中指定当列显示的名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _SelectRow.Name = _Name = value; }
        }

        /// <summary>
        /// EditControl持有ListTable持有的列的字段
        /// </summary>
        public string Desplay
        {
            get { return _Desplay; }
            set { _Desplay = value; }
        }

        public ListTableEvent()
        {
            // Replaces the table from the field initializer. The columns added below are named
            // with literals equal to the ShortName and Name defaults, so changing ShortName or
            // Name later renames neither column.
            this.DataTable = new DataTable("Records");
            this.ShortName = "Short Name";
            this.Name = "Name";
            this.Desplay = this._ShortName;
            this.DataTable.Columns.Add("Short Name");
            this.DataTable.Columns.Add("Name");
            AddNullRow();            
        }

        public void SetPrimaryKey()
        {         
            try
            {
                DataColumn[] dataColumn = new DataColumn[1];
                // Makes the column named by ShortName the key. Any exception, for example from
                // duplicate values in that column, is ignored.
                dataColumn[0] = this.DataTable.Columns[this._ShortName];
                this.DataTable.PrimaryKey = dataColumn;
            }
            catch (Exception e)
            {
            }
        }

        public void AddNullRow()
        {
          
            try
            {
                // Cells are addressed by the ShortName and Name column names; if either column is
                // missing, the indexer throws, the catch swallows the exception and no row is
                // added.
                DataRow _dataRow = this.DataTable.NewRow();
                _dataRow[this.ShortName] = "";
                _dataRow[this.Name] = "";
                this.DataTable.BeginLoadData();
                this.DataTable.Rows.Add(_dataRow);
                this.DataTable.EndLoadData();
                // AcceptChanges commits the whole table, so the blank row and every other pending
                // change become Unchanged.
                this.DataTable.AcceptChanges();
            }
            catch (Exception ex)
            { 
            }
        }

        public void FilterSelectRow()
        {
            if (SelectRow.Row != null)
            {
                // Rows are compared by reference with SelectRow.Row, and after each removal i
                // steps back so the row that moved into slot i is also checked. Example: rows
                // [blank, A, B] with A selected become [A], and AddNullRow then yields [A, blank].
                // If the selected row is not in this table, every row is removed and only the new
                // blank row remains.
                for (int i = 0; i < this.DataTable.Rows.Count; i++)
                {
                    if (this.DataTable.Rows[i] != SelectRow.Row)
                    {
                        this.DataTable.Rows.RemoveAt(i);
                        i--;
                    }
                }

                AddNullRow();
            }
        }
    }
}
