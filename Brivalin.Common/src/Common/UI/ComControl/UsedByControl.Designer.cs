namespace Brivalin.Common.UI.ComControl
{
    partial class UsedByControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsedByControl));
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            groupControl1 = new System.Windows.Forms.GroupBox();
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            GroupName = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl2 = new System.Windows.Forms.GroupBox();
            gridControl2 = new DevExpress.XtraGrid.GridControl();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            UserName = new DevExpress.XtraGrid.Columns.GridColumn();
            FullName = new DevExpress.XtraGrid.Columns.GridColumn();
            Group = new DevExpress.XtraGrid.Columns.GridColumn();
            tableLayoutPanel1.SuspendLayout();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(groupControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(groupControl2, 0, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(this.gridControl1);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            groupControl1.TabStop = false;
            // 
            // gridControl1
            // 
            resources.ApplyResources(this.gridControl1, "gridControl1");
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView1.Appearance.GroupPanel.ForeColor")));
            gridView1.Appearance.GroupPanel.Options.UseForeColor = true;
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.GroupName, this.gridColumn1 });
            gridView1.GridControl = this.gridControl1;
            resources.ApplyResources(gridView1, "gridView1");
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowColumnResizing = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.MouseDown += gridView1_MouseDown;
            // 
            // GroupName
            // 
            resources.ApplyResources(GroupName, "GroupName");
            GroupName.FieldName = "Shortname";
            GroupName.Name = "GroupName";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(gridColumn1, "gridColumn1");
            gridColumn1.FieldName = "Name";
            gridColumn1.Name = "gridColumn1";
            // 
            // groupControl2
            // 
            groupControl2.Controls.Add(gridControl2);
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Name = "groupControl2";
            groupControl2.TabStop = false;
            // 
            // gridControl2
            // 
            resources.ApplyResources(gridControl2, "gridControl2");
            gridControl2.MainView = gridView2;
            gridControl2.Name = "gridControl2";
            gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            // 
            // gridView2
            // 
            gridView2.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridView2.Appearance.GroupPanel.ForeColor")));
            gridView2.Appearance.GroupPanel.Options.UseForeColor = true;
            gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { UserName, FullName, Group });
            gridView2.GridControl = gridControl2;
            resources.ApplyResources(gridView2, "gridView2");
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsCustomization.AllowColumnResizing = false;
            gridView2.OptionsCustomization.AllowFilter = false;
            gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowIndicator = false;
            gridView2.MouseDown += gridView2_MouseDown;
            // 
            // UserName
            // 
            resources.ApplyResources(UserName, "UserName");
            UserName.FieldName = "Shortname";
            UserName.Name = "UserName";
            // 
            // FullName
            // 
            resources.ApplyResources(FullName, "FullName");
            FullName.FieldName = "Name";
            FullName.Name = "FullName";
            // 
            // Group
            // 
            resources.ApplyResources(Group, "Group");
            Group.FieldName = "AtsgroupShortname";
            Group.Name = "Group";
            // 
            // UsedByControl
            // 
            Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("UsedByControl.Appearance.BackColor")));
            Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel1);
            Name = "UsedByControl";
            Controls.SetChildIndex(tableLayoutPanel1, 0);
            tableLayoutPanel1.ResumeLayout(false);
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupControl1;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn GroupName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private System.Windows.Forms.GroupBox groupControl2;
        private DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn UserName;
        private DevExpress.XtraGrid.Columns.GridColumn FullName;
        private DevExpress.XtraGrid.Columns.GridColumn Group;
    }
}
