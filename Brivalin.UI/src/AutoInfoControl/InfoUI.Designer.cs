namespace Brivalin.UI.AutoInfoControl
{
    partial class InfoUI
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.recInfo = new DevExpress.XtraEditors.LabelControl();
            this.lcTitle = new DevExpress.XtraEditors.LabelControl();
            this.lcClose = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 92.10526F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.894737F));
            this.tableLayoutPanel1.Controls.Add(this.recInfo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lcTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lcClose, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.12195F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.87805F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(304, 181);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // recInfo
            // 
            this.recInfo.AllowHtmlString = true;
            this.recInfo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.recInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel1.SetColumnSpan(this.recInfo, 2);
            this.recInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recInfo.Location = new System.Drawing.Point(3, 30);
            this.recInfo.Name = "recInfo";
            this.recInfo.Size = new System.Drawing.Size(298, 148);
            this.recInfo.TabIndex = 4;
            // 
            // lcTitle
            // 
            this.lcTitle.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 64);
            this.lcTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lcTitle.Appearance.ForeColor = System.Drawing.Color.White;
            this.lcTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcTitle.Location = new System.Drawing.Point(0, 0);
            this.lcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lcTitle.Name = "lcTitle";
            this.lcTitle.Size = new System.Drawing.Size(279, 27);
            this.lcTitle.TabIndex = 1;
            // 
            // lcClose
            // 
            this.lcClose.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 64);
            this.lcClose.Appearance.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.lcClose.Appearance.ForeColor = System.Drawing.Color.White;
            this.lcClose.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lcClose.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lcClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcClose.Location = new System.Drawing.Point(279, 0);
            this.lcClose.Margin = new System.Windows.Forms.Padding(0);
            this.lcClose.Name = "lcClose";
            this.lcClose.Size = new System.Drawing.Size(25, 27);
            this.lcClose.TabIndex = 2;
            this.lcClose.Text = "×";
            this.lcClose.MouseLeave += new System.EventHandler(this.lcClose_MouseLeave);
            this.lcClose.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lcClose_MouseMove);
            this.lcClose.Click += new System.EventHandler(this.lcClose_Click);
            // 
            // InfoUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(304, 181);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "InfoUI";
            this.ShowInTaskbar = false;
            this.Text = "MessageUI";
            this.TopMost = true;
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl lcTitle;
        private DevExpress.XtraEditors.LabelControl lcClose;
        private DevExpress.XtraEditors.LabelControl recInfo;
    }
}
