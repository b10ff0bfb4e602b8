namespace Brivalin.UI.PTabControl
{
    partial class PTabControl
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PTabControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ejcTab = new Brivalin.Quariro.Utils.UI.Inputbox.XtraEdtJoinCom();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            this.xtcTab = new DevExpress.XtraTab.XtraTabControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtcTab)).BeginInit();
            this.SuspendLayout();
            // 
            // mnView
            // 
            this.mnView.AccessibleDescription = null;
            this.mnView.AccessibleName = null;
            resources.ApplyResources(this.mnView, "mnView");
            // 
            // mnTab
            // 
            this.mnTab.AccessibleDescription = null;
            this.mnTab.AccessibleName = null;
            resources.ApplyResources(this.mnTab, "mnTab");
            // 
            // mnEdit
            // 
            this.mnEdit.AccessibleDescription = null;
            this.mnEdit.AccessibleName = null;
            resources.ApplyResources(this.mnEdit, "mnEdit");
            // 
            // mnFile
            // 
            this.mnFile.AccessibleDescription = null;
            this.mnFile.AccessibleName = null;
            resources.ApplyResources(this.mnFile, "mnFile");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.ejcTab, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnClear, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.xtcTab, 0, 1);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // ejcTab
            // 
            this.ejcTab.AccessibleDescription = null;
            this.ejcTab.AccessibleName = null;
            resources.ApplyResources(this.ejcTab, "ejcTab");
            this.ejcTab.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ejcTab.Appearance.BackColor")));
            this.ejcTab.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("ejcTab.Appearance.GradientMode")));
            this.ejcTab.Appearance.Image = null;
            this.ejcTab.Appearance.Options.UseBackColor = true;
            this.ejcTab.BackgroundImage = null;
            this.ejcTab.FullName = "";
            this.ejcTab.Name = "ejcTab";
            this.ejcTab.ShortName = "";
            this.ejcTab.Title = "Folder";
            this.ejcTab.UserControlId = "";
            // 
            // btnClear
            // 
            this.btnClear.AccessibleDescription = null;
            this.btnClear.AccessibleName = null;
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnClear.Appearance.GradientMode")));
            this.btnClear.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Appearance.Image")));
            this.btnClear.Appearance.Options.UseImage = true;
            this.btnClear.BackgroundImage = null;
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new System.EventHandler(this.m_btClear_Click);
            // 
            // xtcTab
            // 
            this.xtcTab.AccessibleDescription = null;
            this.xtcTab.AccessibleName = null;
            resources.ApplyResources(this.xtcTab, "xtcTab");
            this.xtcTab.BackgroundImage = null;
            this.tableLayoutPanel1.SetColumnSpan(this.xtcTab, 2);
            this.xtcTab.Cursor = System.Windows.Forms.Cursors.Default;
            this.xtcTab.Font = null;
            this.xtcTab.Images = null;
            this.xtcTab.Name = "xtcTab";
            this.xtcTab.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtcTab_SelectedPageChanged);
            // 
            // PTabControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PTabControl";
            this.Load += new System.EventHandler(this.PTabControl_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtcTab)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
