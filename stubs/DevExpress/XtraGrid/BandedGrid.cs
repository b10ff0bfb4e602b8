// Stand-in for DevExpress.XtraGrid.Views.BandedGrid: grid views whose columns sit under (nested) bands.
// A column shows when it and its bands are visible, ordered band by band; its header names its bands.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        private string caption = "";
        private bool visible = true;
        private int width = 75;
        private FixedStyle fixedStyle;

        public GridBand()
        {
            Children = new GridBandCollection(null, this);
        }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridBandCollection Children { get; private set; }
        public GridBand ParentBand { get; internal set; }
        internal GridBandCollection Collection { get; set; }

        public BandedGridView View
        {
            get { return Collection == null ? null : Collection.View; }
        }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; Changed(); }
        }

        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; Changed(); }
        }

        public int VisibleIndex
        {
            get { return visible && Collection != null ? Collection.Where(b => b.Visible).ToList().IndexOf(this) : -1; }
        }

        // Visible with all its parent bands.
        internal bool IsShown
        {
            get { return visible && (ParentBand == null || ParentBand.IsShown); }
        }

        private void Changed()
        {
            if (View != null)
            {
                View.LayoutChanged();
            }
        }

        public override string ToString()
        {
            return caption;
        }
    }

    public class GridBandCollection : Collection<GridBand>
    {
        private readonly BandedGridView view;
        private readonly GridBand owner;

        public GridBandCollection(BandedGridView view, GridBand owner)
        {
            this.view = view;
            this.owner = owner;
        }

        public BandedGridView View
        {
            get { return owner != null ? owner.View : view; }
        }

        public GridBand this[string name]
        {
            get
            {
                foreach (GridBand b in this)
                {
                    if (b.Name == name)
                    {
                        return b;
                    }
                    GridBand c = b.Children[name];
                    if (c != null)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public GridBand AddBand(string caption)
        {
            GridBand b = new GridBand { Caption = caption };
            Add(b);
            return b;
        }

        public void AddRange(GridBand[] bands)
        {
            foreach (GridBand b in bands)
            {
                Add(b);
            }
        }

        protected override void InsertItem(int index, GridBand item)
        {
            base.InsertItem(index, item);
            item.Collection = this;
            item.ParentBand = owner;
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Collection = null;
            base.RemoveItem(index);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (GridBand b in this)
            {
                b.Collection = null;
            }
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (View != null)
            {
                View.LayoutChanged();
            }
        }

        // The bands in display order: each band, then its children.
        internal IEnumerable<GridBand> Flatten()
        {
            foreach (GridBand b in this)
            {
                yield return b;
                foreach (GridBand c in b.Children.Flatten())
                {
                    yield return c;
                }
            }
        }
    }

    public class BandedGridColumn : GridColumn
    {
        private GridBand ownerBand;

        public GridBand OwnerBand
        {
            get { return ownerBand; }
            set
            {
                ownerBand = value;
                if (View != null)
                {
                    View.LayoutChanged();
                }
            }
        }
    }

    public class BandedGridColumnCollection : GridColumnCollection
    {
        public BandedGridColumnCollection(ColumnView view)
            : base(view)
        {
        }

        public new BandedGridColumn this[int index]
        {
            get { return (BandedGridColumn)base[index]; }
        }

        public new BandedGridColumn this[string fieldName]
        {
            get { return (BandedGridColumn)ColumnByFieldName(fieldName); }
        }

        public new BandedGridColumn AddField(string fieldName)
        {
            return (BandedGridColumn)base.AddField(fieldName);
        }

        public void AddRange(BandedGridColumn[] columns)
        {
            foreach (BandedGridColumn c in columns)
            {
                Add(c);
            }
        }
    }

    public class BandedGridView : GridView
    {
        public BandedGridView()
        {
            Bands = new GridBandCollection(this, null);
        }

        public GridBandCollection Bands { get; private set; }

        public new BandedGridColumnCollection Columns
        {
            get { return (BandedGridColumnCollection)base.Columns; }
        }

        protected override GridColumnCollection CreateColumnCollection()
        {
            return new BandedGridColumnCollection(this);
        }

        protected internal override GridColumn CreateColumn(string fieldName)
        {
            return new BandedGridColumn { FieldName = fieldName, Name = "col" + fieldName };
        }

        public override IList<GridColumn> VisibleColumns
        {
            get
            {
                List<GridBand> order = Bands == null ? new List<GridBand>() : Bands.Flatten().ToList();
                return base.VisibleColumns
                    .Where(c => Band(c) == null || Band(c).IsShown)
                    .OrderBy(c => Band(c) == null ? int.MaxValue : order.IndexOf(Band(c)))
                    .ThenBy(c => c.VisibleIndex).ToList();
            }
        }

        private static GridBand Band(GridColumn c)
        {
            BandedGridColumn b = c as BandedGridColumn;
            return b == null ? null : b.OwnerBand;
        }

        internal override bool ShowHeaders
        {
            get { return base.ShowHeaders || Bands.Count > 0; }
        }

        /// <summary>
        /// This stub joins band captions onto the column's header text, innermost band first, so a
        /// column captioned Price under band A, which sits inside band B, reads "B A Price".
        /// DevExpress instead draws bands as their own header rows above the columns.
        /// </summary>
        internal override string GetHeaderText(GridColumn column)
        {
            string text = OptionsView.ShowColumnHeaders ? column.GetCaption() : "";
            for (GridBand b = Band(column); b != null; b = b.ParentBand)
            {
                text = b.Caption + (text.Length > 0 ? " " + text : "");
            }
            return text;
        }

        protected override void SaveExtraLayout(XElement root)
        {
            foreach (GridBand b in Bands.Flatten())
            {
                root.Add(new XElement("Band", new XAttribute("Name", b.Name ?? ""), new XAttribute("Visible", b.Visible), new XAttribute("Width", b.Width)));
            }
        }

        protected override void RestoreExtraLayout(XElement root)
        {
            foreach (XElement e in root.Elements("Band"))
            {
                GridBand b = Bands[(string)e.Attribute("Name")];
                if (b != null)
                {
                    b.Visible = (bool)e.Attribute("Visible");
                    b.Width = (int)e.Attribute("Width");
                }
            }
        }
    }

    /// <summary>
    /// Empty in this stub, so it behaves as a plain BandedGridView. In DevExpress,
    /// AdvBandedGridView lets columns sit in several rows inside one band.
    /// </summary>
    public class AdvBandedGridView : BandedGridView
    {
    }
}
