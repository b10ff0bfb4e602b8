namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    partial class XtraEdtJoinComTree
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dxErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_ShortName = new DevExpress.XtraEditors.TextEdit();
            this.m_FullName = new DevExpress.XtraEditors.ButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dxErrorProvider)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_ShortName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FullName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel.Controls.Add(this.m_ShortName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.m_FullName, 1, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(447, 21);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // m_ShortName
            // 
            this.m_ShortName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ShortName.EnterMoveNextControl = true;
            this.m_ShortName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_ShortName.Location = new System.Drawing.Point(0, 0);
            this.m_ShortName.Margin = new System.Windows.Forms.Padding(0);
            this.m_ShortName.Name = "m_ShortName";
            this.m_ShortName.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.m_ShortName.Properties.Appearance.Options.UseFont = true;
            this.m_ShortName.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.m_ShortName.Properties.MaxLength = 16;
            this.m_ShortName.Size = new System.Drawing.Size(89, 20);
            this.m_ShortName.TabIndex = 0;
            this.m_ShortName.EditValueChanged += new System.EventHandler(this.ShortName_EditValueChanged);
            this.m_ShortName.Leave += new System.EventHandler(this.ShortName_Leave);
            this.m_ShortName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShortName_KeyDown);
            // 
            // m_FullName
            // 
            this.m_FullName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_FullName.EnterMoveNextControl = true;
            this.m_FullName.Location = new System.Drawing.Point(92, 0);
            this.m_FullName.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.m_FullName.Name = "m_FullName";
            this.m_FullName.Properties.Appearance.Font = new System.Drawing.Font("Verdana", 8.5F, System.Drawing.FontStyle.Bold);
            this.m_FullName.Properties.Appearance.Options.UseFont = true;
            this.m_FullName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.m_FullName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.m_FullName.Size = new System.Drawing.Size(355, 20);
            this.m_FullName.TabIndex = 1;
            this.m_FullName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Name2_ButtonClick);
            // 
            // m_dxErrorProvider
            // 
            this.m_dxErrorProvider.ContainerControl = this;
            // 
            // XtraEdtJoinComTree
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "XtraEdtJoinComTree";
            this.Size = new System.Drawing.Size(447, 21);
            ((System.ComponentModel.ISupportInitialize)(this.m_dxErrorProvider)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_ShortName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_FullName.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider m_dxErrorProvider;
        public DevExpress.XtraEditors.TextEdit m_ShortName;
        public DevExpress.XtraEditors.ButtonEdit m_FullName;

    }
}
