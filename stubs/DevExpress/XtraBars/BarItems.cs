// Stand-in for DevExpress.XtraBars bar items (BarItem, BarButtonItem, BarSubItem, BarEditItem), their
// links (LinkPersistInfo), enums and ItemClick arguments: each item turns into tool-strip items that
// follow its Caption, Enabled, Visibility and image, and raise ItemClick when clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }

    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, PaintStyle = 2, Width = 4 }

    public partial class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class BarItemImageOptions
    {
        internal event EventHandler Changed;
        private int imageIndex = -1;
        public int LargeImageIndex { get; set; } = -1;
        public SvgImage SvgImage { get; set; }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    public partial class BarItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
            UserDefine = userDefine;
            PaintStyle = paintStyle;
        }

        /// <summary>
        /// mostRecentlyUsed and keyTip are dropped in this stub, whereas DevExpress's
        /// LinkPersistInfo keeps both as properties of the link.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible, bool mostRecentlyUsed, int width, string keyTip, BarItemPaintStyle paintStyle) : this(userDefine, item, paintStyle)
        {
            Caption = caption;
            BeginGroup = beginGroup;
            Visible = visible;
            Width = width;
        }

        public BarItem Item { get; private set; }
        public BarLinkUserDefines UserDefine { get; private set; }
        public BarItemPaintStyle PaintStyle { get; private set; }
        public string Caption { get; private set; }
        public bool BeginGroup { get; private set; }
        public bool Visible { get; private set; } = true;
        public int Width { get; private set; }
    }

    public partial class LinksInfo : List<LinkPersistInfo>
    {
    }

    public partial class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility = BarItemVisibility.Always;
        private BarItemPaintStyle paintStyle;
        private readonly List<KeyValuePair<ToolStripItem, LinkPersistInfo>> links = new List<KeyValuePair<ToolStripItem, LinkPersistInfo>>();
        public event ItemClickEventHandler ItemClick;

        public BarItem()
        {
            ImageOptions.Changed += (s, e) => UpdateLinks();
        }

        public BarManager Manager { get; internal set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();

        public string Caption
        {
            get { return caption; }
            set { caption = value; UpdateLinks(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; UpdateLinks(); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; UpdateLinks(); }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return paintStyle; }
            set { paintStyle = value; UpdateLinks(); }
        }

        public int ImageIndex
        {
            get { return ImageOptions.ImageIndex; }
            set { ImageOptions.ImageIndex = value; }
        }

        public int LargeImageIndex
        {
            get { return ImageOptions.LargeImageIndex; }
            set { ImageOptions.LargeImageIndex = value; }
        }

        public void PerformClick()
        {
            OnItemClick();
        }

        protected virtual void OnItemClick()
        {
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this));
            }
        }

        protected virtual ToolStripItem CreateToolStripItem()
        {
            return new ToolStripButton();
        }

        // Builds the tool-strip item that shows this item through one link of a bar.
        internal ToolStripItem CreateLink(LinkPersistInfo link)
        {
            ToolStripItem t = CreateToolStripItem();
            t.Name = Name;
            if (!(t is ToolStripTextBox))
            {
                t.Click += (s, e) => { if (enabled) OnItemClick(); };
            }
            links.Add(new KeyValuePair<ToolStripItem, LinkPersistInfo>(t, link));
            UpdateLink(t, link);
            return t;
        }

        internal void ClearLinks()
        {
            links.Clear();
        }

        protected void UpdateLinks()
        {
            foreach (KeyValuePair<ToolStripItem, LinkPersistInfo> l in links)
            {
                UpdateLink(l.Key, l.Value);
            }
        }

        /// <summary>
        /// Only the glyph at ImageIndex in the manager's Images is shown. ImageOptions.SvgImage and
        /// ItemAppearance are never applied in this stub, whereas DevExpress draws SVG glyphs and
        /// the item's appearance settings.
        /// </summary>
        protected virtual void UpdateLink(ToolStripItem t, LinkPersistInfo link)
        {
            bool ownCaption = link != null && (link.UserDefine & BarLinkUserDefines.Caption) != 0;
            BarItemPaintStyle style = link != null && (link.UserDefine & BarLinkUserDefines.PaintStyle) != 0 ? link.PaintStyle : paintStyle;
            Image image = null;
            if (Manager != null && Manager.Images != null)
            {
                image = Manager.Images.Images.GetImage(ImageIndex);
            }
            if (!(t is ToolStripTextBox))
            {
                t.Text = ownCaption ? link.Caption : caption;
            }
            t.Image = image;
            t.ToolTipText = ownCaption ? link.Caption : caption;
            t.DisplayStyle = image == null ? ToolStripItemDisplayStyle.Text : style == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : style == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
            t.Enabled = enabled;
            t.Visible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing && (link == null || link.Visible);
            t.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    public partial class BarButtonItem : BarItem
    {
    }

    public partial class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        protected override ToolStripItem CreateToolStripItem()
        {
            ToolStripDropDownButton b = new ToolStripDropDownButton();
            foreach (LinkPersistInfo l in LinksPersistInfo)
            {
                if (l.BeginGroup && b.DropDownItems.Count > 0)
                {
                    b.DropDownItems.Add(new ToolStripSeparator());
                }
                b.DropDownItems.Add(l.Item.CreateLink(l));
            }
            return b;
        }
    }

    public partial class BarEditItem : BarItem
    {
        private object editValue;
        private bool syncing;
        public event EventHandler EditValueChanged;
        public RepositoryItem Edit { get; set; }
        public bool AutoHideEdit { get; set; } = true;
        public bool UseOwnFont { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                {
                    return;
                }
                editValue = value;
                UpdateLinks();
                if (EditValueChanged != null)
                {
                    EditValueChanged(this, EventArgs.Empty);
                }
            }
        }

        // A text box whose typing sets EditValue and whose KeyDown/Leave go to the Edit's handlers.
        protected override ToolStripItem CreateToolStripItem()
        {
            // Every BarEditItem becomes a plain text box here, whatever Edit holds. DevExpress
            // instead embeds the editor that the RepositoryItem in Edit describes.
            ToolStripTextBox box = new ToolStripTextBox();
            box.TextChanged += (s, e) => { if (!syncing) EditValue = box.Text; };
            box.KeyDown += (s, e) => { if (Edit != null) Edit.RaiseKeyDown(box, e); };
            box.Leave += (s, e) => { if (Edit != null) Edit.RaiseLeave(box, e); };
            return box;
        }

        protected override void UpdateLink(ToolStripItem t, LinkPersistInfo link)
        {
            base.UpdateLink(t, link);
            ToolStripTextBox box = (ToolStripTextBox)t;
            syncing = true;
            box.Text = editValue == null ? "" : editValue.ToString();
            syncing = false;
            box.ReadOnly = Edit != null && Edit.ReadOnly;
            if (link != null && link.Width > 0)
            {
                box.Width = link.Width;
            }
        }
    }
}
