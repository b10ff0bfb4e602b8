namespace Brivalin.Common.UI.ManualBatch.MessageProcessor
{
    partial class CMTMForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMTMForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.meCMTMMsg = new DevExpress.XtraEditors.MemoEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meCMTMMsg.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.meCMTMMsg, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // meCMTMMsg
            // 
            resources.ApplyResources(this.meCMTMMsg, "meCMTMMsg");
            this.meCMTMMsg.Name = "meCMTMMsg";
            this.meCMTMMsg.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("meCMTMMsg.Properties.Appearance.Font")));
            this.meCMTMMsg.Properties.Appearance.Options.UseFont = true;
            this.meCMTMMsg.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.meCMTMMsg.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // 
            // CMTMForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.IconOptions.ShowIcon = false;
            this.Name = "CMTMForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CMTMForm_FormClosing);
            this.Load += new System.EventHandler(this.CMTMForm_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.meCMTMMsg.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.MemoEdit meCMTMMsg;
    }
}
