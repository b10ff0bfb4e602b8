// Stand-in for DevExpress.XtraGrid.Views.Base / .Grid / .Grid.ViewInfo: views over a GridControl's
// DataSource. A row handle is the row's index in the view (after sorting); the view fills the control's
// DataGridView, raises the row events from it, saves/restores its column layout as XML and exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; private set; }
    }

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GridColumn column, object cellValue, AppearanceObject appearance)
        {
            Column = column;
            CellValue = cellValue;
            Appearance = appearance;
        }

        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private int lockCount;

        public string Name { get; set; } = "";
        public BorderStyles BorderStyle { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value != null && !value.ViewCollection.Contains(this))
                {
                    value.ViewCollection.Add(this);
                }
                DataChanged();
            }
        }

        protected bool IsLocked
        {
            get { return lockCount > 0; }
        }

        public void BeginInit()
        {
            lockCount++;
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public virtual void BeginUpdate()
        {
            lockCount++;
        }

        public virtual void EndUpdate()
        {
            if (lockCount > 0 && --lockCount == 0)
            {
                DataChanged();
            }
        }

        public void BeginDataUpdate()
        {
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            EndUpdate();
        }

        // Re-reads the data source and shows it again.
        public virtual void DataChanged()
        {
        }

        public virtual void LayoutChanged()
        {
        }
    }

    public class ColumnView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue;
        private IList list;
        private PropertyDescriptorCollection props;
        private int[] order = new int[0];
        protected int focusedRowHandle = InvalidRowHandle;
        private GridColumn focusedColumn;

        public ColumnView()
        {
            SortInfo = new GridColumnSortInfoCollection(this);
            Columns = CreateColumnCollection();
        }

        public GridColumnCollection Columns { get; private set; }
        public GridColumnSortInfoCollection SortInfo { get; private set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        protected virtual GridColumnCollection CreateColumnCollection()
        {
            return new GridColumnCollection(this);
        }

        protected internal virtual GridColumn CreateColumn(string fieldName)
        {
            return new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
        }

        internal int RowCount
        {
            get { return order.Length; }
        }

        internal object DataSource
        {
            get { return GridControl == null ? null : GridControl.DataSource; }
        }

        internal bool IsShown
        {
            get { return GridControl != null && GridControl.MainView == this && !IsLocked; }
        }

        public virtual int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set { SetFocusedRow(value, true); }
        }

        public GridColumn FocusedColumn
        {
            get { return focusedColumn; }
            set { focusedColumn = value; SetFocusedRow(focusedRowHandle, true); }
        }

        internal void SetFocusedRow(int handle, bool moveGrid)
        {
            if (handle != InvalidRowHandle && (handle < 0 || handle >= RowCount))
            {
                handle = RowCount > 0 ? RowCount - 1 : InvalidRowHandle;
            }
            int prev = focusedRowHandle;
            focusedRowHandle = handle;
            if (moveGrid && IsShown)
            {
                GridControl.FocusRow(handle, focusedColumn);
            }
            if (prev != handle && FocusedRowChanged != null)
            {
                FocusedRowChanged(this, new FocusedRowChangedEventArgs(handle));
            }
        }

        internal void SetFocusedColumn(GridColumn column)
        {
            focusedColumn = column;
        }

        internal bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < RowCount;
        }

        public int GetDataSourceRowIndex(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? order[rowHandle] : -1;
        }

        public int GetRowHandle(int dataSourceIndex)
        {
            int i = Array.IndexOf(order, dataSourceIndex);
            return i < 0 ? InvalidRowHandle : i;
        }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? list[order[rowHandle]] : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            PropertyDescriptor p = props == null || string.IsNullOrEmpty(fieldName) ? null : props.Find(fieldName, false);
            object row = GetRow(rowHandle);
            return p == null || row == null ? null : p.GetValue(row);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetRowCellValue(rowHandle, column.FieldName);
        }

        internal string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object v = GetRowCellValue(rowHandle, column);
            return v == null || v is DBNull ? "" : column.DisplayFormat.Format(v);
        }

        internal void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            PropertyDescriptor p = props == null ? null : props.Find(column.FieldName, false);
            object row = GetRow(rowHandle);
            if (p != null && row != null && !p.IsReadOnly)
            {
                p.SetValue(row, value is DBNull || (value is string && (string)value == "" && p.PropertyType != typeof(string)) ? null : ChangeType(value, p.PropertyType));
            }
        }

        private static object ChangeType(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            return value == null || t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t);
        }

        internal Type GetFieldType(string fieldName)
        {
            PropertyDescriptor p = props == null || string.IsNullOrEmpty(fieldName) ? null : props.Find(fieldName, false);
            return p == null ? typeof(object) : p.PropertyType;
        }

        // The columns shown, in their order.
        public virtual IList<GridColumn> VisibleColumns
        {
            get { return Columns.VisibleColumns; }
        }

        private void PopulateColumns()
        {
            if (props == null)
            {
                return;
            }
            BeginUpdate();
            foreach (PropertyDescriptor p in props)
            {
                if (Columns.ColumnByFieldName(p.Name) == null)
                {
                    GridColumn c = Columns.AddField(p.Name);
                    c.Visible = p.IsBrowsable;
                }
            }
            EndUpdate();
        }

        public override void DataChanged()
        {
            object ds = DataSource;
            list = ds == null ? null : ListBindingHelper.GetList(ds) as IList;
            props = list == null ? null : ListBindingHelper.GetListItemProperties(ds);
            if (list != null && Columns.Count == 0 && props.Count > 0 && !IsLocked)
            {
                PopulateColumns();
                return;
            }
            int n = list == null ? 0 : list.Count;
            List<int> rows = Enumerable.Range(0, n).ToList();
            if (SortInfo.Count > 0)
            {
                rows.Sort(CompareRows);
            }
            order = rows.ToArray();
            LayoutChanged();
        }

        private int CompareRows(int a, int b)
        {
            foreach (GridColumnSortInfo info in SortInfo)
            {
                PropertyDescriptor p = props.Find(info.Column.FieldName, false);
                if (p == null)
                {
                    continue;
                }
                int r = CompareValues(p.GetValue(list[a]), p.GetValue(list[b]));
                if (r != 0)
                {
                    return info.SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
            }
            return a.CompareTo(b);
        }

        private static int CompareValues(object x, object y)
        {
            bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
            if (nx || ny)
            {
                return nx == ny ? 0 : (nx ? -1 : 1);
            }
            try
            {
                return Comparer.Default.Compare(x, y);
            }
            catch (ArgumentException)
            {
                return string.CompareOrdinal(x.ToString(), y.ToString());
            }
        }

        public override void LayoutChanged()
        {
            if (IsShown)
            {
                if (focusedRowHandle == InvalidRowHandle || focusedRowHandle >= RowCount)
                {
                    focusedRowHandle = RowCount > 0 ? (focusedRowHandle == InvalidRowHandle ? 0 : RowCount - 1) : InvalidRowHandle;
                }
                GridControl.ShowView(this);
            }
        }

        public void RefreshRow(int rowHandle)
        {
            if (IsShown && IsValidRowHandle(rowHandle))
            {
                GridControl.RefreshRow(this, rowHandle);
            }
        }

        internal virtual void BestFitColumn(GridColumn column)
        {
            Font font = GridControl != null ? GridControl.Font : Control.DefaultFont;
            int w = TextRenderer.MeasureText(column.GetCaption(), font).Width;
            for (int h = 0; h < RowCount; h++)
            {
                w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(h, column), font).Width);
            }
            column.Width = w + 12;
        }

        public virtual void BestFitColumns()
        {
            BeginUpdate();
            foreach (GridColumn c in VisibleColumns.ToList())
            {
                BestFitColumn(c);
            }
            EndUpdate();
        }

        // The header text of a column as the grid shows it.
        internal virtual string GetHeaderText(GridColumn column)
        {
            return column.GetCaption();
        }

        // The rows shown as text: the visible columns' captions and each row's display texts.
        internal ExportTable GetExportTable()
        {
            ExportTable t = new ExportTable { Name = Name };
            List<GridColumn> cols = VisibleColumns.ToList();
            t.Headers = cols.Select(c => GetHeaderText(c)).ToArray();
            for (int h = 0; h < RowCount; h++)
            {
                t.Rows.Add(cols.Select(c => GetRowCellDisplayText(h, c)).ToArray());
            }
            return t;
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            TableExporter.WriteXlsx(filePath, options, new[] { GetExportTable() });
        }

        public void ExportToPdf(string filePath)
        {
            TableExporter.WritePdf(filePath, new[] { GetExportTable() });
        }

        /// <summary>
        /// Writes a GridLayout element with one Column element per column (name, field name,
        /// visible index, width, sort order and sort index), plus what SaveExtraLayout adds. The
        /// DevExpress grid writes its layout in its own serializer format and stores many more view
        /// settings, so layouts are not interchangeable between this stub and DevExpress.
        /// </summary>
        public virtual void SaveLayoutToStream(Stream stream)
        {
            XElement root = new XElement("GridLayout");
            foreach (GridColumn c in Columns)
            {
                root.Add(new XElement("Column",
                    new XAttribute("Name", c.Name ?? ""),
                    new XAttribute("FieldName", c.FieldName ?? ""),
                    new XAttribute("VisibleIndex", c.VisibleIndex),
                    new XAttribute("Width", c.Width),
                    new XAttribute("SortOrder", c.SortOrder),
                    new XAttribute("SortIndex", c.SortIndex)));
            }
            SaveExtraLayout(root);
            using (XmlWriter w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true, CloseOutput = false }))
            {
                root.Save(w);
            }
        }

        /// <summary>
        /// Only saved columns that match a current column by Name, or else by FieldName, are
        /// restored. Every matched column is hidden and then shown again in saved VisibleIndex
        /// order, and sorting is rebuilt in SortIndex order. Other view settings are restored only
        /// through RestoreExtraLayout.
        /// </summary>
        public virtual void RestoreLayoutFromStream(Stream stream)
        {
            XElement root = XDocument.Load(stream).Root;
            var saved = new List<KeyValuePair<GridColumn, XElement>>();
            foreach (XElement e in root.Elements("Column"))
            {
                GridColumn c = Columns.ColumnByName((string)e.Attribute("Name")) ?? Columns.ColumnByFieldName((string)e.Attribute("FieldName"));
                if (c != null)
                {
                    saved.Add(new KeyValuePair<GridColumn, XElement>(c, e));
                }
            }
            BeginUpdate();
            RestoreExtraLayout(root);
            SortInfo.Clear();
            foreach (var kv in saved)
            {
                kv.Key.Width = (int)kv.Value.Attribute("Width");
                kv.Key.Visible = false;
            }
            foreach (var kv in saved.OrderBy(kv => (int)kv.Value.Attribute("VisibleIndex")))
            {
                kv.Key.VisibleIndex = (int)kv.Value.Attribute("VisibleIndex");
            }
            foreach (var kv in saved.Where(kv => (int)kv.Value.Attribute("SortIndex") >= 0).OrderBy(kv => (int)kv.Value.Attribute("SortIndex")))
            {
                kv.Key.SortOrder = (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)kv.Value.Attribute("SortOrder"));
            }
            EndUpdate();
        }

        protected virtual void SaveExtraLayout(XElement root)
        {
        }

        protected virtual void RestoreExtraLayout(XElement root)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; private set; }
    }

    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e, rowHandle)
        {
            Column = column;
            CellValue = cellValue;
        }

        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
    }

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public class RowCellStyleEventArgs : RowStyleEventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
            : base(rowHandle, appearance)
        {
            Column = column;
        }

        public GridColumn Column { get; private set; }
    }

    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; } = "";
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
    }

    public class GridView : ColumnView
    {
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public ScrollStyleFlags ScrollStyle { get; set; } = ScrollStyleFlags.LiveHorzScroll | ScrollStyleFlags.LiveVertScroll;
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public int IndicatorWidth { get; set; } = -1;

        public event RowClickEventHandler RowClick;
        public event RowCellClickEventHandler RowCellClick;
        public event RowStyleEventHandler RowStyle;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event EventHandler Click;
        public event MouseEventHandler MouseDown;

        // The header row shows column captions (and, in banded views, band captions).
        internal virtual bool ShowHeaders
        {
            get { return OptionsView.ShowColumnHeaders; }
        }

        public int[] GetSelectedRows()
        {
            if (IsShown)
            {
                return GridControl.SelectedRowIndexes();
            }
            return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
        }

        public GridHitInfo CalcHitInfo(Point pt)
        {
            return IsShown ? GridControl.HitTest(pt) : new GridHitInfo();
        }

        /// <summary>
        /// RowCellClick is raised whenever a column is given, and RowClick is always raised after
        /// it, whatever OptionsBehavior.Editable says. In DevExpress, a click that opens a cell
        /// editor in an editable view raises neither event.
        /// </summary>
        internal void OnRowClick(MouseEventArgs e, int rowHandle, GridColumn column)
        {
            if (RowCellClick != null && column != null)
            {
                RowCellClick(this, new RowCellClickEventArgs(e, rowHandle, column, GetRowCellValue(rowHandle, column)));
            }
            if (RowClick != null)
            {
                RowClick(this, new RowClickEventArgs(e, rowHandle));
            }
        }

        internal void OnClick(EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        internal void OnMouseDown(MouseEventArgs e)
        {
            if (MouseDown != null)
            {
                MouseDown(this, e);
            }
        }

        // The looks of one cell: column, row and odd-row appearance, then the RowStyle, RowCellStyle
        // and CustomDrawCell handlers.
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column)
        {
            AppearanceObject a = new AppearanceObject();
            Merge(a, Appearance.Row);
            if (OptionsView.EnableAppearanceOddRow && rowHandle % 2 == 1)
            {
                Merge(a, Appearance.OddRow);
            }
            if (OptionsView.EnableAppearanceEvenRow && rowHandle % 2 == 0)
            {
                Merge(a, Appearance.EvenRow);
            }
            Merge(a, column.AppearanceCell);
            if (RowStyle != null)
            {
                RowStyle(this, new RowStyleEventArgs(rowHandle, a));
            }
            if (RowCellStyle != null)
            {
                RowCellStyle(this, new RowCellStyleEventArgs(rowHandle, column, a));
            }
            // CustomDrawCell is raised while the appearance is being built. Its arguments carry no
            // Graphics, bounds or display text, so a handler can only change the shared
            // appearance. In DevExpress the event is raised during painting, and a handler can
            // draw the cell itself.
            if (CustomDrawCell != null)
            {
                CustomDrawCell(this, new RowCellCustomDrawEventArgs(column, GetRowCellValue(rowHandle, column), a));
            }
            return a;
        }

        private static void Merge(AppearanceObject to, AppearanceObject from)
        {
            if (from.Options.UseBackColor)
            {
                to.BackColor = from.BackColor;
            }
            if (from.Options.UseForeColor)
            {
                to.ForeColor = from.ForeColor;
            }
            if (from.Options.UseFont)
            {
                to.Font = from.Font;
            }
            if (from.Options.UseTextOptions)
            {
                to.TextOptions.HAlignment = from.TextOptions.HAlignment;
                to.Options.UseTextOptions = true;
            }
        }

        internal string GetIndicatorText(int rowHandle)
        {
            IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs { IsRowIndicator = true };
            // Only the DisplayText that a handler sets is used, and nothing is painted. In
            // DevExpress, CustomDrawRowIndicator is raised while painting, and a handler can draw
            // the indicator cell.
            if (CustomDrawRowIndicator != null)
            {
                CustomDrawRowIndicator(this, new RowIndicatorCustomDrawEventArgs(rowHandle, info));
            }
            return info.DisplayText;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    using DevExpress.XtraGrid.Views.Base;

    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = ColumnView.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    // The namespace is imported by the code; no type of it is used.
    internal static class LayoutViewNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid.EditForm
{
    internal static class EditFormNamespace
    {
    }
}

namespace DevExpress.XtraGrid.Menu
{
    internal static class GridMenuNamespace
    {
    }
}
