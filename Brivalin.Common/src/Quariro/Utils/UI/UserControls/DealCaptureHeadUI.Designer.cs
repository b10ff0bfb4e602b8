namespace Brivalin.Quariro.Utils.UI.UserControls
{
    partial class DealCaptureHeadUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DealCaptureHeadUI));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.LabelDeal = new DevExpress.XtraEditors.LabelControl();
            this.ValueDeal = new DevExpress.XtraEditors.LabelControl();
            this.labelEvent = new DevExpress.XtraEditors.LabelControl();
            this.ValueEvent = new DevExpress.XtraEditors.LabelControl();
            this.ValueDate = new DevExpress.XtraEditors.LabelControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.m_lblcBlockNumber = new DevExpress.XtraEditors.LabelControl();
            this.m_BlockNumber = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.ValueName = new DevExpress.XtraEditors.LabelControl();
            this.ValueFolder = new DevExpress.XtraEditors.LabelControl();
            this.labelFolder = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.ValueStatus = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_BlockNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.LabelDeal, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.ValueDeal, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelEvent, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.ValueEvent, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.ValueDate, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.labelControl3, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labelControl4, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labelControl2, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.ValueName, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.ValueFolder, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.labelFolder, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labelControl1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ValueStatus, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // LabelDeal
            // 
            resources.ApplyResources(this.LabelDeal, "LabelDeal");
            this.LabelDeal.Name = "LabelDeal";
            // 
            // ValueDeal
            // 
            this.ValueDeal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ValueDeal.Appearance.Font")));
            this.ValueDeal.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ValueDeal, "ValueDeal");
            this.ValueDeal.Name = "ValueDeal";
            // 
            // labelEvent
            // 
            resources.ApplyResources(this.labelEvent, "labelEvent");
            this.labelEvent.Name = "labelEvent";
            // 
            // ValueEvent
            // 
            this.ValueEvent.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ValueEvent.Appearance.Font")));
            this.ValueEvent.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ValueEvent, "ValueEvent");
            this.ValueEvent.Name = "ValueEvent";
            // 
            // ValueDate
            // 
            this.ValueDate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ValueDate.Appearance.Font")));
            this.ValueDate.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ValueDate, "ValueDate");
            this.ValueDate.Name = "ValueDate";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.m_lblcBlockNumber);
            this.flowLayoutPanel1.Controls.Add(this.m_BlockNumber);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // m_lblcBlockNumber
            // 
            resources.ApplyResources(this.m_lblcBlockNumber, "m_lblcBlockNumber");
            this.m_lblcBlockNumber.Name = "m_lblcBlockNumber";
            // 
            // m_BlockNumber
            // 
            resources.ApplyResources(this.m_BlockNumber, "m_BlockNumber");
            this.m_BlockNumber.Name = "m_BlockNumber";
            this.m_BlockNumber.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.m_BlockNumber.Properties.Appearance.Options.UseBackColor = true;
            this.m_BlockNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // ValueName
            // 
            this.ValueName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ValueName.Appearance.Font")));
            this.ValueName.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ValueName, "ValueName");
            this.ValueName.Name = "ValueName";
            // 
            // ValueFolder
            // 
            this.ValueFolder.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ValueFolder.Appearance.Font")));
            this.ValueFolder.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ValueFolder, "ValueFolder");
            this.ValueFolder.Name = "ValueFolder";
            // 
            // labelFolder
            // 
            resources.ApplyResources(this.labelFolder, "labelFolder");
            this.labelFolder.Name = "labelFolder";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // ValueStatus
            // 
            this.ValueStatus.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ValueStatus.Appearance.Font")));
            this.ValueStatus.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.ValueStatus, "ValueStatus");
            this.ValueStatus.Name = "ValueStatus";
            // 
            // DealCaptureHeadUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "DealCaptureHeadUI";
            resources.ApplyResources(this, "$this");
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_BlockNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl LabelDeal;
        private DevExpress.XtraEditors.LabelControl labelFolder;
        private DevExpress.XtraEditors.LabelControl labelEvent;
        private DevExpress.XtraEditors.LabelControl ValueDeal;
        private DevExpress.XtraEditors.LabelControl ValueFolder;
        private DevExpress.XtraEditors.LabelControl ValueEvent;
        private DevExpress.XtraEditors.LabelControl ValueDate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl m_lblcBlockNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.HyperLinkEdit m_BlockNumber;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl ValueName;
        private DevExpress.XtraEditors.LabelControl ValueStatus;
    }
}
