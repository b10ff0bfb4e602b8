/*
 * A WinForms user control that hosts one DevExpress toolbar holding ten items: insert, update,
 * delete, a search text box, search, clear, quick input, print, export and a pin toggle. Two
 * strings of flag characters, ItemsView and ItemsEndable, map by position onto the bar manager's
 * items to show or hide and enable or disable each one. The constructor applies both only after
 * InitializeComponent has built the items. The search box draws its text gray only while it holds
 * the prompt text. When Enter was the last key pressed before the box loses focus, it clicks the
 * search button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace Brivalin.Quariro.Utils.UI.UserControls
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class DealCaptureToolBar : UserControl
    {
        /// <summary>
        /// Backing fields for the flag strings; they stay null until the constructor assigns them.
        /// </summary>
        string itemsView = null;
        string itemsEndable = null;
        public DealCaptureToolBar()
        {
            InitializeComponent();
            this.m_SearchText.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.m_SearchText.Appearance.Options.UseForeColor = true;
            // The all-ones strings show and enable every item, including m_QuickInput, which the
            // designer had hidden and disabled.
            ItemsView = "1111111111";
            ItemsEndable = "1111111111";
        }

        /// <summary>
        /// Each call forces every item's paint style to CaptionGlyph as a side effect, then returns
        /// a new array in barManager.Items order.
        /// </summary>
        public BarItem[] BarItems
        {
            get
            {
                List<BarItem> barItemList = new List<BarItem>();
                foreach (BarItem item in barManager.Items)
                {
                    item.PaintStyle = BarItemPaintStyle.CaptionGlyph;
                    barItemList.Add(item);
                }
                return barItemList.ToArray();
            }
        }

        public Images Images
        {
            get { return imageCollection.Images; }
        }

        public BarManager GetToolBar()
        {
            return barManager;
        }

        #region Pin item and quick search
        /// <summary>
        /// Flips the pin icon between image 8 and image 9; any other current index is reset to 8.
        /// </summary>
        private void Top_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.m_Top.ImageIndex == 8)
            {
                this.m_Top.ImageIndex = 9;
            }
            else
            {
                this.m_Top.ImageIndex = 8;
            }
        }

        /// <summary>
        /// KeyValue 13 is Enter, so the flag remembers whether the most recent key pressed was
        /// Enter; any later key clears it.
        /// </summary>
        private void SearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                m_IsClickQuickSearch = true;
            }
            else
            {
                m_IsClickQuickSearch = false;
            }
        }

        /// <summary>
        /// Uses the gray fore color only when the box still holds the prompt text. The flag is not
        /// cleared here, so leaving the box again without a new key press clicks search again.
        /// </summary>
        private void SearchText_Leave(object sender, EventArgs e)
        {
            if ("Quick Search".Equals(this.m_SearchValue.EditValue as string))
            {
                this.m_SearchText.Appearance.Options.UseForeColor = true;
            }
            else
            {
                this.m_SearchText.Appearance.Options.UseForeColor = false;
            }

            if (m_IsClickQuickSearch)
                this.m_Search.PerformClick();
        }
        #endregion

        private bool m_IsClickQuickSearch = false;

        /// <summary>
        /// 工具条上的按钮的是否显示, 每个代表一个按钮是否显示
        /// </summary>
        public string ItemsView
        {
            get
            {
                return itemsView;
            }
            set
            {
                itemsView = value;
                SetItemsShow(itemsView);
            }
        }
        /// <summary>
        /// 工具条上的按钮的是否可用, 每个字符代表一个按钮是否可用
        /// </summary>
        public string ItemsEndable
        {
            get
            {
                return itemsEndable;
            }
            set
            {
                itemsEndable = value;
                SetItemsEnable(itemsEndable);
            }
        }

        /// <summary>
        /// Character i controls barManager.Items[i] in the designer order (0 = insert … 9 = pin);
        /// any character other than '1' hides the item. For example, "1110000000" shows insert,
        /// update and delete and hides the other seven. Characters past the item count are ignored,
        /// and a shorter string leaves the later items unchanged. A null or empty string changes
        /// nothing.
        /// </summary>
        private void SetItemsShow(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i].Equals('1') && i < this.barManager.Bars[0].Manager.Items.Count)
                {
                    this.barManager.Bars[0].Manager.Items[i].Visibility = BarItemVisibility.Always;
                }
                else if (i < this.barManager.Bars[0].Manager.Items.Count)
                {
                    this.barManager.Bars[0].Manager.Items[i].Visibility = BarItemVisibility.Never;
                }
            }
        }

        /// <summary>
        /// Same index mapping as SetItemsShow, applied to Enabled. For example, "0111111111"
        /// disables only insert.
        /// </summary>
        private void SetItemsEnable(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
                return;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i].Equals('1') && i < this.barManager.Bars[0].Manager.Items.Count)
                {
                    this.barManager.Bars[0].Manager.Items[i].Enabled = true;
                }
                else if (i < this.barManager.Bars[0].Manager.Items.Count)
                {
                    this.barManager.Bars[0].Manager.Items[i].Enabled = false;
                }
            }
        }


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DealCaptureToolBar));
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.m_Insert = new DevExpress.XtraBars.BarButtonItem();
            this.m_Update = new DevExpress.XtraBars.BarButtonItem();
            this.m_Delete = new DevExpress.XtraBars.BarButtonItem();
            this.m_SearchValue = new DevExpress.XtraBars.BarEditItem();
            this.m_SearchText = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.m_Search = new DevExpress.XtraBars.BarButtonItem();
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
            this.m_Top});
            this.barManager.MaxItemId = 12;
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.m_SearchText,
            this.repositoryItemButtonEdit1});
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Insert, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Update, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Delete, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle | DevExpress.XtraBars.BarLinkUserDefines.Width, this.m_SearchValue, "", true, true, true, 82, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.m_Search, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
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
            // m_SearchValue
            // 
            this.m_SearchValue.AutoHideEdit = false;
            resources.ApplyResources(this.m_SearchValue, "m_SearchValue");
            this.m_SearchValue.Edit = this.m_SearchText;
            this.m_SearchValue.Id = 3;
            this.m_SearchValue.Name = "m_SearchValue";
            this.m_SearchValue.UseOwnFont = true;
            // 
            // m_SearchText
            // 
            this.m_SearchText.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.m_SearchText.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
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
            // m_Top
            // 
            this.m_Top.Id = 9;
            this.m_Top.ImageIndex = 8;
            this.m_Top.Name = "m_Top";
            this.m_Top.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Top_ItemClick);
            // 
            // repositoryItemButtonEdit1
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit1, "repositoryItemButtonEdit1");
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // DealCaptureToolBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DealCaptureToolBar";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SearchText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Disposing components also disposes the image collection and the bar manager, which were
        /// created with it as their container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private ImageCollection imageCollection;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar1;
        public BarButtonItem m_Update;
        public BarButtonItem m_Delete;
        public BarEditItem m_SearchValue;
        public RepositoryItemTextEdit m_SearchText;
        public BarButtonItem m_Insert;
        public BarButtonItem m_Search;
        public BarButtonItem m_Clear;
        public BarButtonItem m_QuickInput;
        public BarButtonItem m_Print;
        public BarButtonItem m_Export;
        public BarButtonItem m_Top;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
    }
}
