namespace Brivalin.Quariro.Utils.UI.Dailog
{
    partial class XtraUserToolBarNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraUserToolBarNew));
            this.m_barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.m_barInsert = new DevExpress.XtraBars.BarButtonItem();
            this.m_barUpdate = new DevExpress.XtraBars.BarButtonItem();
            this.m_barDelete = new DevExpress.XtraBars.BarButtonItem();
            this.m_barRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.m_barSearch = new DevExpress.XtraBars.BarButtonItem();
            this.m_barUsedby = new DevExpress.XtraBars.BarButtonItem();
            this.m_barSyncCustInfo = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.m_imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.repositoryItemRadioGroup1 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemRadioGroup2 = new DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_barManager
            // 
            this.m_barManager.AllowCustomization = false;
            this.m_barManager.AllowQuickCustomization = false;
            this.m_barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.m_barManager.DockControls.Add(this.barDockControlTop);
            this.m_barManager.DockControls.Add(this.barDockControlBottom);
            this.m_barManager.DockControls.Add(this.barDockControlLeft);
            this.m_barManager.DockControls.Add(this.barDockControlRight);
            this.m_barManager.Form = this;
            this.m_barManager.Images = this.m_imageCollection;
            this.m_barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_barInsert,
            this.m_barUpdate,
            this.m_barDelete,
            this.m_barRefresh,
            this.m_barSearch,
            this.m_barUsedby,
            this.m_barSyncCustInfo});
            this.m_barManager.MaxItemId = 10;
            this.m_barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemRadioGroup1,
            this.repositoryItemTextEdit1,
            this.repositoryItemRadioGroup2});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_barInsert, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_barUpdate, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_barDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_barRefresh, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_barSearch, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_barUsedby, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barSyncCustInfo)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // m_barInsert
            // 
            resources.ApplyResources(this.m_barInsert, "m_barInsert");
            this.m_barInsert.Id = 0;
            this.m_barInsert.ImageIndex = 0;
            this.m_barInsert.Name = "m_barInsert";
            // 
            // m_barUpdate
            // 
            resources.ApplyResources(this.m_barUpdate, "m_barUpdate");
            this.m_barUpdate.Id = 1;
            this.m_barUpdate.ImageIndex = 1;
            this.m_barUpdate.Name = "m_barUpdate";
            this.m_barUpdate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.m_barUpdate_ItemClick);
            // 
            // m_barDelete
            // 
            resources.ApplyResources(this.m_barDelete, "m_barDelete");
            this.m_barDelete.Id = 2;
            this.m_barDelete.ImageIndex = 2;
            this.m_barDelete.Name = "m_barDelete";
            // 
            // m_barRefresh
            // 
            resources.ApplyResources(this.m_barRefresh, "m_barRefresh");
            this.m_barRefresh.Id = 3;
            this.m_barRefresh.ImageIndex = 3;
            this.m_barRefresh.Name = "m_barRefresh";
            // 
            // m_barSearch
            // 
            resources.ApplyResources(this.m_barSearch, "m_barSearch");
            this.m_barSearch.Id = 7;
            this.m_barSearch.ImageIndex = 4;
            this.m_barSearch.Name = "m_barSearch";
            // 
            // m_barUsedby
            // 
            resources.ApplyResources(this.m_barUsedby, "m_barUsedby");
            this.m_barUsedby.Id = 8;
            this.m_barUsedby.ImageIndex = 5;
            this.m_barUsedby.Name = "m_barUsedby";
            // 
            // m_barSyncCustInfo
            // 
            this.m_barSyncCustInfo.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.m_barSyncCustInfo, "m_barSyncCustInfo");
            this.m_barSyncCustInfo.Id = 9;
            this.m_barSyncCustInfo.ImageIndex = 6;
            this.m_barSyncCustInfo.Name = "m_barSyncCustInfo";
            this.m_barSyncCustInfo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.m_barSyncCustInfo.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // m_imageCollection
            // 
            this.m_imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("m_imageCollection.ImageStream")));
            this.m_imageCollection.Images.SetKeyName(5, "chinaz11.ico");
            this.m_imageCollection.Images.SetKeyName(6, "07431.ico");
            // 
            // repositoryItemRadioGroup1
            // 
            this.repositoryItemRadioGroup1.Name = "repositoryItemRadioGroup1";
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemRadioGroup2
            // 
            this.repositoryItemRadioGroup2.Name = "repositoryItemRadioGroup2";
            // 
            // XtraUserToolBarNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            resources.ApplyResources(this, "$this");
            this.Name = "XtraUserToolBarNew";
            ((System.ComponentModel.ISupportInitialize)(this.m_barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRadioGroup2)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraBars.BarManager m_barManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ImageCollection m_imageCollection;
        public DevExpress.XtraBars.BarButtonItem m_barInsert;
        public DevExpress.XtraBars.BarButtonItem m_barUpdate;
        public DevExpress.XtraBars.BarButtonItem m_barDelete;
        public DevExpress.XtraBars.BarButtonItem m_barRefresh;
        public DevExpress.XtraBars.BarButtonItem m_barSearch;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup2;
        public DevExpress.XtraBars.BarButtonItem m_barUsedby;
        public DevExpress.XtraBars.BarButtonItem m_barSyncCustInfo;
    }
}
