using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public partial class GroupControlEx1 : DevExpress.XtraEditors.GroupControl
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton _sButton;
        private DevExpress.Utils.ImageCollection _imageCollection;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupControlEx));
            this._imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this._sButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageCollection
            // 
            this._imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_imageCollection.ImageStream")));
            // 
            // _sButton
            // 
            this._sButton.ImageIndex = 1;
            this._sButton.ImageList = this._imageCollection;
            this._sButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._sButton.Location = new System.Drawing.Point(0, 0);
            this._sButton.Margin = new System.Windows.Forms.Padding(0);
            this._sButton.Name = "_sButton";
            this._sButton.Size = new System.Drawing.Size(75, 23);
            this._sButton.TabIndex = 0;
            this._sButton.Click += new System.EventHandler(this.SButton_Click);
            ((System.ComponentModel.ISupportInitialize)(this._imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
