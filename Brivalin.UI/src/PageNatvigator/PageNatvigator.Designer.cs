namespace Brivalin.UI.PageNatvigator
{
    partial class PageNatvigator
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageNatvigator));
            this._PagePrevious = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this._PageFirst = new DevExpress.XtraEditors.SimpleButton();
            this._PageNext = new DevExpress.XtraEditors.SimpleButton();
            this._PageLast = new DevExpress.XtraEditors.SimpleButton();
            this._PageMsg = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _PagePrevious
            // 
            this._PagePrevious.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._PagePrevious.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PagePrevious.Enabled = false;
            this._PagePrevious.ImageOptions.ImageIndex = 1;
            this._PagePrevious.ImageOptions.ImageList = this.imageCollection1;
            this._PagePrevious.Location = new System.Drawing.Point(23, 3);
            this._PagePrevious.Margin = new System.Windows.Forms.Padding(0);
            this._PagePrevious.Name = "_PagePrevious";
            this._PagePrevious.Size = new System.Drawing.Size(20, 18);
            this._PagePrevious.TabIndex = 0;
            this._PagePrevious.Text = "0";
            this._PagePrevious.Click += new System.EventHandler(this._PagePrevious_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // _PageFirst
            // 
            this._PageFirst.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._PageFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PageFirst.Enabled = false;
            this._PageFirst.ImageOptions.ImageIndex = 0;
            this._PageFirst.ImageOptions.ImageList = this.imageCollection1;
            this._PageFirst.Location = new System.Drawing.Point(3, 3);
            this._PageFirst.Margin = new System.Windows.Forms.Padding(0);
            this._PageFirst.Name = "_PageFirst";
            this._PageFirst.Size = new System.Drawing.Size(20, 18);
            this._PageFirst.TabIndex = 0;
            this._PageFirst.Text = "0";
            this._PageFirst.Click += new System.EventHandler(this._PageFirst_Click);
            // 
            // _PageNext
            // 
            this._PageNext.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._PageNext.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PageNext.Enabled = false;
            this._PageNext.ImageOptions.ImageIndex = 2;
            this._PageNext.ImageOptions.ImageList = this.imageCollection1;
            this._PageNext.Location = new System.Drawing.Point(197, 3);
            this._PageNext.Margin = new System.Windows.Forms.Padding(0);
            this._PageNext.Name = "_PageNext";
            this._PageNext.Size = new System.Drawing.Size(20, 18);
            this._PageNext.TabIndex = 0;
            this._PageNext.Text = "0";
            this._PageNext.Click += new System.EventHandler(this._PageNext_Click);
            // 
            // _PageLast
            // 
            this._PageLast.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._PageLast.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PageLast.Enabled = false;
            this._PageLast.ImageOptions.ImageIndex = 3;
            this._PageLast.ImageOptions.ImageList = this.imageCollection1;
            this._PageLast.Location = new System.Drawing.Point(217, 3);
            this._PageLast.Margin = new System.Windows.Forms.Padding(0);
            this._PageLast.Name = "_PageLast";
            this._PageLast.Size = new System.Drawing.Size(20, 18);
            this._PageLast.TabIndex = 0;
            this._PageLast.Text = "0";
            this._PageLast.Click += new System.EventHandler(this._PageLast_Click);
            // 
            // _PageMsg
            // 
            this._PageMsg.Appearance.ForeColor = System.Drawing.Color.Black;
            this._PageMsg.Appearance.Options.UseForeColor = true;
            this._PageMsg.Appearance.Options.UseTextOptions = true;
            this._PageMsg.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._PageMsg.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._PageMsg.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this._PageMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this._PageMsg.Location = new System.Drawing.Point(46, 6);
            this._PageMsg.Name = "_PageMsg";
            this._PageMsg.Size = new System.Drawing.Size(148, 12);
            this._PageMsg.TabIndex = 1;
            this._PageMsg.Text = "第 1 (100)页/共 5 (500)页";
            this._PageMsg.TextChanged += new System.EventHandler(this._PageMsg_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this._PageFirst, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._PageLast, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this._PagePrevious, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this._PageNext, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this._PageMsg, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 24);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // PageNatvigator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PageNatvigator";
            this.Size = new System.Drawing.Size(240, 24);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl _PageMsg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public DevExpress.XtraEditors.SimpleButton _PagePrevious;
        public DevExpress.XtraEditors.SimpleButton _PageFirst;
        public DevExpress.XtraEditors.SimpleButton _PageNext;
        public DevExpress.XtraEditors.SimpleButton _PageLast;
    }
}
