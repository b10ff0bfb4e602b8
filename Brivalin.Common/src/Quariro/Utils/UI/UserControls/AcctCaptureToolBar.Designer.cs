namespace Brivalin.Quariro.Utils.UI.UserControls
{
    partial class AcctCaptureToolBar
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private string itemsView;
        public string ItemsView
        {
            get { return itemsView; }
            set
            {
                itemsView = value;

                SetItemsShow(itemsView);
            }

        }

        private string itemsEndable;
        public string ItemsEndable
        {
            get { return itemsEndable; }
            set
            {
                itemsEndable = value;
                SetItemsEnable(itemsEndable);
            }

        }

        private void SetItemsShow(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return;
            }
            for (int index = 0; index < strValue.Length; index++)
            {
                if (strValue[index].Equals('1') && index < barManager.Bars[0].Manager.Items.Count)
                {
                    barManager.Bars[0].Manager.Items[index].Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else if (index < barManager.Bars[0].Manager.Items.Count)
                {
                    barManager.Bars[0].Manager.Items[index].Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }
        private void SetItemsEnable(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return;
            }
            for (int index = 0; index < strValue.Length; index++)
            {
                if (strValue[index].Equals('1') && index < barManager.Bars[0].Manager.Items.Count)
                {
                    barManager.Bars[0].Manager.Items[index].Enabled = true;
                }
                else if (index < barManager.Bars[0].Manager.Items.Count)
                {
                    barManager.Bars[0].Manager.Items[index].Enabled = false;
                }
            }
        }


        /// <summary>
        /// 是否启用 保存 按钮
        /// </summary>
        public bool Enable_Save
        {
            get
            {
                return this.m_barSave.Enabled;
            }
            set
            {
                this.m_barSave.Enabled = value;
            }
        }

        /// <summary>
        /// 是否显示 保存 按钮
        /// </summary>
        public bool visible_Save
        {
            get
            {
                if (this.m_barSave.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    this.m_barSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.m_barSave.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// 保存 按钮也事件
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler Click_Save
        {
            add
            {
                this.m_barSave.ItemClick += value;
            }
            remove
            {
                this.m_barSave.ItemClick -= value;
            }
        }

        /// <summary>
        /// 是否启用 导入 按钮
        /// </summary>
        public bool Enable_Import
        {
            get
            {
                return this.m_barImport.Enabled;
            }
            set
            {
                this.m_barImport.Enabled = value;
            }
        }

        /// <summary>
        /// 是否显示 导入 按钮
        /// </summary>
        public bool visible_Import
        {
            get
            {
                if (this.m_barImport.Visibility == DevExpress.XtraBars.BarItemVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                if (value == true)
                {
                    this.m_barImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
                else
                {
                    this.m_barImport.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// 导入 按钮也事件
        /// </summary>
        public event DevExpress.XtraBars.ItemClickEventHandler Click_Import
        {
            add
            {
                this.m_barImport.ItemClick += value;
            }
            remove
            {
                this.m_barImport.ItemClick -= value;
            }
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AcctCaptureToolBar));
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.m_Insert = new DevExpress.XtraBars.BarButtonItem();
            this.m_Update = new DevExpress.XtraBars.BarButtonItem();
            this.m_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.m_Checked = new DevExpress.XtraBars.BarButtonItem();
            this.m_Reject = new DevExpress.XtraBars.BarButtonItem();
            this.m_SearchValue = new DevExpress.XtraBars.BarEditItem();
            this.m_SearchText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_Search = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
            this.m_barSave = new DevExpress.XtraBars.BarButtonItem();
            this.m_barImport = new DevExpress.XtraBars.BarButtonItem();
            this.m_Clear = new DevExpress.XtraBars.BarButtonItem();
            this.m_QuickInput = new DevExpress.XtraBars.BarButtonItem();
            this.m_Print = new DevExpress.XtraBars.BarButtonItem();
            this.m_Export = new DevExpress.XtraBars.BarButtonItem();
            this.m_Top = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SearchText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.m_Insert,
            this.m_Update,
            this.m_Delete,
            this.m_SearchValue,
            this.m_Search,
            this.m_Clear,
            this.m_QuickInput,
            this.m_Print,
            this.m_Export,
            this.m_Top,
            this.m_Checked,
            this.barSubItem1,
            this.m_Reject,
            this.m_barSave,
            this.m_barImport});
            this.barManager.MaxItemId = 0x11;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_SearchText,
            this.repositoryItemButtonEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;//将工具条靠顶部显示
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {

            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Insert,DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Update,DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Delete,DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),

            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Checked,DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),

            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Reject,DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),

            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.m_SearchValue, "", true, true, true, 82, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Search,DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),

            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1,true),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_Clear),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_QuickInput),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_Print),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_Export),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_Top)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            resources.ApplyResources(this.bar1, "bar1");
            // 
            // m_Insert
            // 
            resources.ApplyResources(this.m_Insert, "m_Insert");
            this.m_Insert.Id = 0;
            this.m_Insert.ImageIndex = 0;
            this.m_Insert.Name = "m_Insert";
            // 
            // m_Update
            // 
            resources.ApplyResources(this.m_Update, "m_Update");
            this.m_Update.Id = 1;
            this.m_Update.ImageIndex = 1;
            this.m_Update.Name = "m_Update";
            // 
            // m_Delete
            // 
            resources.ApplyResources(this.m_Delete, "m_Delete");
            this.m_Delete.Id = 2;
            this.m_Delete.ImageIndex = 2;
            this.m_Delete.Name = "m_Delete";
            // 

            // m_Checked
            // 
            resources.ApplyResources(this.m_Checked, "m_Checked");
            this.m_Checked.Id = 12;
            this.m_Checked.ImageIndex = 10;
            this.m_Checked.Name = "m_Checked";
            // 

            // m_Reject
            // 
            resources.ApplyResources(this.m_Reject, "m_Reject");
            this.m_Reject.Id = 0x10;
            this.m_Reject.ImageIndex = 11;
            this.m_Reject.LargeImageIndex = 0;
            this.m_Reject.Name = "m_Reject";
            // 

            // m_SearchValue
            // 
            resources.ApplyResources(this.m_SearchValue, "m_SearchValue");
            this.m_SearchValue.AutoHideEdit=false;
            this.m_SearchValue.Edit = this.m_SearchText;
            this.m_SearchValue.Id = 3;
            this.m_SearchValue.Name = "m_SearchValue";
            // 
            // m_SearchText
            // 
            this.m_SearchText.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.m_SearchText.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.m_SearchText.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.Value;
            this.m_SearchText.LookAndFeel.SkinName = "Money Twins";
            this.m_SearchText.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.m_SearchText.LookAndFeel.UseDefaultLookAndFeel = false;
            this.m_SearchText.LookAndFeel.UseWindowsXPTheme = true;
            this.m_SearchText.Name = "m_SearchText";
            resources.ApplyResources(this.m_SearchText, "m_SearchText");
            this.m_SearchText.ValidateOnEnterKey = true;

            this.m_SearchText.Leave += new System.EventHandler(this.SearchText_Leave);
            this.m_SearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchText_KeyDown);
            // 
            // m_Search
            // 
            resources.ApplyResources(this.m_Search, "m_Search");
            this.m_Search.Id = 4;
            this.m_Search.ImageIndex = 3;
            this.m_Search.Name = "m_Search";

            // 
            // barSubItem1
            // 
            resources.ApplyResources(this.barSubItem1, "barSubItem1");
            this.barSubItem1.Id = 0x0d;
            this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.m_barImport)});
            this.barSubItem1.Name = "barSubItem1";
            // 
            // m_barSave
            // 
            resources.ApplyResources(this.m_barSave, "m_barSave");
            this.m_barSave.Id = 14;
            this.m_barSave.Name = "m_barSave";
            // 
            // m_barImport
            // 
            resources.ApplyResources(this.m_barImport, "m_barImport");
            this.m_barImport.Id = 15;
            this.m_barImport.Name = "m_barImport";
            // 
            // m_Clear
            // 
            this.m_Clear.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.m_Clear.Id = 5;
            this.m_Clear.ImageIndex = 4;
            this.m_Clear.Name = "m_Clear";

            // 
            // m_QuickInput
            // 
            this.m_QuickInput.Enabled = false;
            this.m_QuickInput.Id = 6;
            this.m_QuickInput.ImageIndex = 5;
            this.m_QuickInput.Name = "m_QuickInput";
            this.m_QuickInput.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // m_Print
            // 
            this.m_Print.Id = 7;
            this.m_Print.ImageIndex = 6;
            this.m_Print.Name = "m_Print";
            // 
            // m_Export
            // 
            this.m_Export.Id = 8;
            this.m_Export.ImageIndex = 7;
            this.m_Export.Name = "m_Export";
            // 

            // 
            // m_Top
            // 
            this.m_Top.Id = 9;
            this.m_Top.ImageIndex = 8;
            this.m_Top.Name = "m_Top";

            this.m_Top.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Top_ItemClick);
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
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // AcctCaptureToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "AcctCaptureToolBar";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SearchText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private DevExpress.Utils.ImageCollection imageCollection;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar bar1;
        public DevExpress.XtraBars.BarButtonItem m_Update;
        public DevExpress.XtraBars.BarButtonItem m_Delete;
        public DevExpress.XtraBars.BarEditItem m_SearchValue;
        public DevExpress.XtraEditors.Repository.RepositoryItemTextEdit m_SearchText;
        public DevExpress.XtraBars.BarButtonItem m_Insert;
        public DevExpress.XtraBars.BarButtonItem m_Search;
        public DevExpress.XtraBars.BarButtonItem m_Clear;
        public DevExpress.XtraBars.BarButtonItem m_QuickInput;
        public DevExpress.XtraBars.BarButtonItem m_Print;
        public DevExpress.XtraBars.BarButtonItem m_Export;
        public DevExpress.XtraBars.BarButtonItem m_Top;
        private  DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        public DevExpress.XtraBars.BarButtonItem m_Checked;
        private DevExpress.XtraBars.BarSubItem barSubItem1;
        private DevExpress.XtraBars.BarItem[] m_barItems;
        public DevExpress.XtraBars.BarButtonItem m_barSave;
        public DevExpress.XtraBars.BarButtonItem m_barImport;
        public DevExpress.XtraBars.BarButtonItem m_Reject;

    }
}
