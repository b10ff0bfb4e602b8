// Stand-in for DevExpress.XtraGrid.Columns: a column bound by field name (caption, visibility, order,
// width, sort, looks) and its collection; the owning view shows it as a DataGridView column.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left, Right }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public bool AllowMove { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>
    /// This stub's filter info holds only a filter string. DevExpress's ColumnFilterInfo also
    /// carries a filter criteria object and a filter type.
    /// </summary>
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo()
            : this("")
        {
        }

        public ColumnFilterInfo(string filterString)
        {
            FilterString = filterString ?? "";
        }

        public string FilterString { get; private set; }
    }

    public class GridColumn
    {
        private int visibleIndex = -1;
        private int width = 75;
        private ColumnSortOrder sortOrder;
        private string caption = "";

        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public FixedStyle Fixed { get; set; }
        public int MinWidth { get; set; } = 20;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public ColumnFilterInfo FilterInfo { get; set; } = new ColumnFilterInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public ColumnView View { get; internal set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; Changed(); }
        }

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, MinWidth); Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value != Visible)
                {
                    VisibleIndex = value ? int.MaxValue : -1;
                }
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (View != null)
                {
                    View.Columns.MoveVisible(this, value);
                }
                else
                {
                    visibleIndex = value < 0 ? -1 : value;
                }
            }
        }

        internal void SetVisibleIndex(int index)
        {
            visibleIndex = index;
        }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                if (View != null)
                {
                    View.SortInfo.Set(this, value);
                }
            }
        }

        internal void SetSortOrder(ColumnSortOrder order)
        {
            sortOrder = order;
        }

        internal int SortIndex
        {
            get { return View == null ? -1 : View.SortInfo.IndexOf(this); }
        }

        // The type of the bound field in the view's data source (object when unbound).
        public Type ColumnType
        {
            get { return View == null ? typeof(object) : View.GetFieldType(FieldName); }
        }

        internal string GetCaption()
        {
            return string.IsNullOrEmpty(caption) ? FieldName : caption;
        }

        public void BestFit()
        {
            if (View != null)
            {
                View.BestFitColumn(this);
            }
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
            return GetCaption();
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly List<GridColumn> visible = new List<GridColumn>();

        public GridColumnCollection(ColumnView view)
        {
            View = view;
        }

        public ColumnView View { get; private set; }

        public object SyncRoot
        {
            get { return ((System.Collections.ICollection)this).SyncRoot; }
        }

        public GridColumn this[string fieldName]
        {
            get { return ColumnByFieldName(fieldName); }
        }

        internal GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in this)
            {
                if (c.FieldName == fieldName)
                {
                    return c;
                }
            }
            return null;
        }

        internal GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in this)
            {
                if (c.Name == name)
                {
                    return c;
                }
            }
            return null;
        }

        public new GridColumn Add(GridColumn column)
        {
            if (!Contains(column))
            {
                base.Add(column);
            }
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns)
            {
                Add(c);
            }
        }

        // A new column with only a field name; it stays hidden until made visible.
        public virtual GridColumn AddField(string fieldName)
        {
            return Add(View.CreateColumn(fieldName));
        }

        // The visible columns in their order (VisibleIndex 0, 1, ...).
        internal IList<GridColumn> VisibleColumns
        {
            get { return visible; }
        }

        internal void MoveVisible(GridColumn column, int index)
        {
            visible.Remove(column);
            if (index >= 0)
            {
                visible.Insert(Math.Min(index, visible.Count), column);
            }
            column.SetVisibleIndex(-1);
            Renumber();
        }

        private void Renumber()
        {
            for (int i = 0; i < visible.Count; i++)
            {
                visible[i].SetVisibleIndex(i);
            }
            View.LayoutChanged();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            if (item.View != null && item.View != View)
            {
                item.View.Columns.Remove(item);
            }
            base.InsertItem(index, item);
            item.View = View;
            int vi = item.VisibleIndex;
            if (item.SortOrder != ColumnSortOrder.None)
            {
                View.SortInfo.Set(item, item.SortOrder);
            }
            MoveVisible(item, vi);
        }

        protected override void RemoveItem(int index)
        {
            GridColumn item = this[index];
            visible.Remove(item);
            View.SortInfo.Set(item, ColumnSortOrder.None);
            base.RemoveItem(index);
            item.View = null;
            Renumber();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn c in this)
            {
                c.View = null;
            }
            visible.Clear();
            View.SortInfo.Clear();
            base.ClearItems();
            View.LayoutChanged();
        }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; private set; }
    }

    public class GridColumnSortInfoCollection : Collection<GridColumnSortInfo>
    {
        private readonly ColumnView view;

        public GridColumnSortInfoCollection(ColumnView view)
        {
            this.view = view;
        }

        public int IndexOf(GridColumn column)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Column == column)
                {
                    return i;
                }
            }
            return -1;
        }

        // Sets (or with None removes) the sort of a column; a new sort goes last.
        internal void Set(GridColumn column, ColumnSortOrder order)
        {
            int i = IndexOf(column);
            if (order == ColumnSortOrder.None)
            {
                if (i >= 0)
                {
                    RemoveAt(i);
                }
            }
            else if (i >= 0)
            {
                this[i] = new GridColumnSortInfo(column, order);
            }
            else
            {
                Add(new GridColumnSortInfo(column, order));
            }
            column.SetSortOrder(order);
            view.DataChanged();
        }

        public new void Clear()
        {
            foreach (GridColumnSortInfo info in this)
            {
                info.Column.SetSortOrder(ColumnSortOrder.None);
            }
            base.ClearItems();
            view.DataChanged();
        }
    }
}
