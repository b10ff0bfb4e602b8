// Stand-in for DevExpress.XtraGrid.GridControl: a control hosting a WinForms DataGridView that shows the
// DataSource (a list or a DataTable) through its MainView and passes the grid's mouse, focus and paint
// events on to that view.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
            {
                if (!Contains(v))
                {
                    Add(v);
                }
            }
        }
    }

    /// <summary>
    /// Level nodes are only stored in this stub. DevExpress uses the level tree to show detail
    /// views for master-detail relations.
    /// </summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; } = "";
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (GridLevelNode n in nodes)
            {
                Add(n);
            }
        }
    }

    public class GridRepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem i in items)
            {
                Add(i);
            }
        }
    }

    /// <summary>
    /// This stub's navigator holds only a name. In DevExpress, the embedded navigator is a bar of
    /// record navigation buttons.
    /// </summary>
    public class GridEmbeddedNavigator
    {
        public string Name { get; set; } = "";
    }

    public class GridControl : Control, ISupportInitialize, IPrintable
    {
        private readonly DataGridView grid = new DataGridView();
        private BaseView mainView;
        private BaseView defaultView;
        private object dataSource;
        private bool updating;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            // Users can't drag column headers to reorder columns in this stub, while DevExpress
            // allows it by default when a column's AllowMove is on.
            grid.AllowUserToOrderColumns = false;
            grid.RowHeadersWidth = 30;
            grid.BackgroundColor = SystemColors.Window;
            Controls.Add(grid);
            grid.CellMouseClick += Grid_CellMouseClick;
            grid.Click += (s, e) => { OnClick(e); if (GridView != null) { GridView.OnClick(e); } };
            grid.MouseDown += (s, e) => { OnMouseDown(e); if (GridView != null) { GridView.OnMouseDown(e); } };
            grid.MouseUp += (s, e) => OnMouseUp(e);
            grid.MouseMove += (s, e) => OnMouseMove(e);
            grid.KeyDown += (s, e) => OnKeyDown(e);
            grid.CurrentCellChanged += Grid_CurrentCellChanged;
            grid.CellFormatting += Grid_CellFormatting;
            grid.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
            grid.ColumnWidthChanged += Grid_ColumnWidthChanged;
            grid.CellValueChanged += Grid_CellValueChanged;
            MainView = defaultView = new GridView();
        }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public GridRepositoryItemCollection RepositoryItems { get; } = new GridRepositoryItemCollection();
        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();
        public bool FormsUseDefaultLookAndFeel { get; set; } = true;

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                // The view made when no MainView is assigned gives way to the assigned one.
                if (defaultView != null && value != defaultView)
                {
                    ViewCollection.Remove(defaultView);
                    defaultView = null;
                }
                mainView = value;
                if (value != null && value.GridControl != this)
                {
                    value.GridControl = this;
                }
                else if (value != null)
                {
                    value.DataChanged();
                }
            }
        }

        /// <summary>
        /// This stub always reports the main view as focused and makes an assigned view the main
        /// view. In DevExpress, the focused view can be a detail view while the main view stays the
        /// same.
        /// </summary>
        public BaseView FocusedView
        {
            get { return mainView; }
            set { MainView = value; }
        }

        private GridView GridView
        {
            get { return mainView as GridView; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                RefreshDataSource();
            }
        }

        public void RefreshDataSource()
        {
            foreach (BaseView v in ViewCollection.ToList())
            {
                if (v != mainView)
                {
                    v.DataChanged();
                }
            }
            if (mainView != null)
            {
                mainView.DataChanged();
            }
        }

        /// <summary>
        /// Does nothing in this stub. DevExpress's GridControl holds back updates between BeginInit
        /// and EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshDataSource();
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            ((ColumnView)mainView).ExportToXlsx(filePath, options);
        }

        public void ExportToPdf(string filePath)
        {
            ((ColumnView)mainView).ExportToPdf(filePath);
        }

        internal ExportTable GetExportTable()
        {
            return ((ColumnView)mainView).GetExportTable();
        }

        // Shows the view's columns and rows in the DataGridView.
        internal void ShowView(ColumnView view)
        {
            // Only GridViews are drawn in this stub. Any other ColumnView leaves the DataGridView
            // as it was.
            GridView gv = view as GridView;
            if (gv == null || updating)
            {
                return;
            }
            updating = true;
            try
            {
                ApplyOptions(gv);
                List<GridColumn> cols = gv.VisibleColumns.ToList();
                bool same = grid.Columns.Count == cols.Count && cols.Select((c, i) => grid.Columns[i].Tag == c).All(b => b);
                if (!same)
                {
                    grid.Rows.Clear();
                    grid.Columns.Clear();
                }
                for (int i = 0; i < cols.Count; i++)
                {
                    GridColumn c = cols[i];
                    DataGridViewColumn dc = same ? grid.Columns[i] : new DataGridViewTextBoxColumn { Tag = c, Name = c.Name, ValueType = typeof(object) };
                    dc.HeaderText = gv.GetHeaderText(c);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                        : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
                    dc.Resizable = gv.OptionsCustomization.AllowColumnResizing && c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (c.AppearanceHeader.Options.UseTextOptions)
                    {
                        dc.HeaderCell.Style.Alignment = ToAlignment(c.AppearanceHeader.TextOptions.HAlignment);
                    }
                    if (gv.OptionsView.ColumnAutoWidth)
                    {
                        dc.FillWeight = Math.Max(1, c.Width);
                    }
                    else
                    {
                        dc.Width = c.Width;
                    }
                    if (!same)
                    {
                        grid.Columns.Add(dc);
                    }
                }
                int first = grid.Rows.Count > 0 ? grid.FirstDisplayedScrollingRowIndex : -1;
                if (grid.Rows.Count != view.RowCount)
                {
                    grid.Rows.Clear();
                    if (cols.Count > 0 && view.RowCount > 0)
                    {
                        grid.Rows.Add(view.RowCount);
                    }
                }
                for (int h = 0; h < grid.Rows.Count; h++)
                {
                    FillRow(gv, h, cols);
                }
                if (first >= 0 && first < grid.Rows.Count)
                {
                    grid.FirstDisplayedScrollingRowIndex = first;
                }
                FocusRow(view.FocusedRowHandle, view.FocusedColumn);
            }
            finally
            {
                updating = false;
            }
        }

        private void FillRow(GridView gv, int h, IList<GridColumn> cols)
        {
            DataGridViewRow row = grid.Rows[h];
            for (int i = 0; i < cols.Count; i++)
            {
                row.Cells[i].Value = gv.GetRowCellValue(h, cols[i]);
            }
            if (gv.OptionsView.ShowIndicator)
            {
                row.HeaderCell.Value = gv.GetIndicatorText(h);
            }
            StyleRow(gv, h);
        }

        // The view's style handlers run here, when rows are filled or the control is invalidated, and not
        // while the DataGridView paints.
        private void StyleRow(GridView gv, int h)
        {
            DataGridViewRow row = grid.Rows[h];
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                row.Cells[i].Style = CellStyle(gv.GetCellAppearance(h, (GridColumn)grid.Columns[i].Tag), gv);
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            GridView gv = GridView;
            if (gv != null && !updating && gv.IsShown)
            {
                for (int h = 0; h < grid.Rows.Count && h < gv.RowCount; h++)
                {
                    StyleRow(gv, h);
                }
                grid.Invalidate();
            }
        }

        // The cell's looks from the view's appearance for it.
        private DataGridViewCellStyle CellStyle(AppearanceObject a, GridView gv)
        {
            DataGridViewCellStyle s = new DataGridViewCellStyle();
            if (a.Options.UseBackColor)
            {
                s.BackColor = a.BackColor;
            }
            if (a.Options.UseForeColor)
            {
                s.ForeColor = a.ForeColor;
            }
            if (a.Options.UseFont && a.Font != null)
            {
                s.Font = a.Font;
            }
            if (a.Options.UseTextOptions)
            {
                s.Alignment = ToAlignment(a.TextOptions.HAlignment);
            }
            if (!gv.OptionsSelection.EnableAppearanceFocusedRow)
            {
                s.SelectionBackColor = s.BackColor.IsEmpty ? grid.DefaultCellStyle.BackColor : s.BackColor;
                s.SelectionForeColor = s.ForeColor.IsEmpty ? grid.DefaultCellStyle.ForeColor : s.ForeColor;
            }
            return s;
        }

        internal void RefreshRow(ColumnView view, int rowHandle)
        {
            GridView gv = view as GridView;
            if (gv != null && rowHandle < grid.Rows.Count)
            {
                updating = true;
                FillRow(gv, rowHandle, grid.Columns.Cast<DataGridViewColumn>().Select(c => (GridColumn)c.Tag).ToList());
                updating = false;
                grid.InvalidateRow(rowHandle);
            }
        }

        private void ApplyOptions(GridView gv)
        {
            grid.ReadOnly = !gv.OptionsBehavior.Editable;
            grid.RowHeadersVisible = gv.OptionsView.ShowIndicator;
            if (gv.IndicatorWidth > 0)
            {
                grid.RowHeadersWidth = gv.IndicatorWidth;
            }
            grid.ColumnHeadersVisible = gv.ShowHeaders;
            grid.AutoSizeColumnsMode = gv.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            bool h = gv.OptionsView.ShowHorzLines, v = gv.OptionsView.ShowVertLines;
            grid.CellBorderStyle = h && v ? DataGridViewCellBorderStyle.Single : h ? DataGridViewCellBorderStyle.SingleHorizontal
                : v ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            // A DataGridView has one line colour, so in this stub only the horizontal-line
            // appearance sets it and the vertical-line appearance is ignored. DevExpress colours
            // the two kinds of line separately.
            if (gv.Appearance.HorzLine.Options.UseBackColor)
            {
                grid.GridColor = gv.Appearance.HorzLine.BackColor;
            }
            grid.MultiSelect = gv.OptionsSelection.MultiSelect;
            grid.SelectionMode = gv.OptionsBehavior.Editable && gv.FocusRectStyle != DrawFocusRectStyle.RowFocus
                ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            grid.AllowUserToResizeColumns = gv.OptionsCustomization.AllowColumnResizing;
            bool hs = gv.HorzScrollVisibility != ScrollVisibility.Never, vs = gv.VertScrollVisibility != ScrollVisibility.Never;
            grid.ScrollBars = hs && vs ? ScrollBars.Both : hs ? ScrollBars.Horizontal : vs ? ScrollBars.Vertical : ScrollBars.None;
            AppearanceObject head = gv.Appearance.HeaderPanel;
            if (head.Options.UseFont || head.Options.UseForeColor)
            {
                grid.EnableHeadersVisualStyles = false;
                if (head.Options.UseFont)
                {
                    grid.ColumnHeadersDefaultCellStyle.Font = head.Font;
                }
                if (head.Options.UseForeColor)
                {
                    grid.ColumnHeadersDefaultCellStyle.ForeColor = head.ForeColor;
                }
            }
            if (gv.Appearance.Row.Options.UseBackColor)
            {
                grid.BackgroundColor = gv.Appearance.Row.BackColor;
            }
        }

        private static DataGridViewContentAlignment ToAlignment(HorzAlignment a)
        {
            return a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        internal void FocusRow(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= grid.Rows.Count || grid.Columns.Count == 0)
            {
                return;
            }
            int ci = 0;
            for (int i = 0; i < grid.Columns.Count; i++)
            {
                if (grid.Columns[i].Tag == column)
                {
                    ci = i;
                }
            }
            bool was = updating;
            updating = true;
            try
            {
                grid.CurrentCell = grid.Rows[rowHandle].Cells[ci];
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                updating = was;
            }
        }

        internal int[] SelectedRowIndexes()
        {
            IEnumerable<int> rows = grid.SelectedRows.Count > 0
                ? grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)
                : grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex);
            int[] result = rows.Where(r => r >= 0).Distinct().OrderBy(r => r).ToArray();
            if (result.Length == 0 && GridView != null && GridView.IsValidRowHandle(GridView.FocusedRowHandle))
            {
                result = new[] { GridView.FocusedRowHandle };
            }
            return result;
        }

        internal GridHitInfo HitTest(Point pt)
        {
            DataGridView.HitTestInfo hi = grid.HitTest(pt.X, pt.Y);
            GridHitInfo info = new GridHitInfo();
            if (hi.ColumnIndex >= 0)
            {
                info.Column = grid.Columns[hi.ColumnIndex].Tag as GridColumn;
            }
            if (hi.Type == DataGridViewHitTestType.Cell || hi.Type == DataGridViewHitTestType.RowHeader)
            {
                info.InRow = true;
                info.RowHandle = hi.RowIndex;
            }
            return info;
        }

        private GridColumn ColumnAt(int index)
        {
            return index >= 0 && index < grid.Columns.Count ? grid.Columns[index].Tag as GridColumn : null;
        }

        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || GridView == null)
            {
                return;
            }
            Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, r.X + e.X, r.Y + e.Y, e.Delta);
            GridView.OnRowClick(me, e.RowIndex, ColumnAt(e.ColumnIndex));
        }

        private void Grid_CurrentCellChanged(object sender, EventArgs e)
        {
            ColumnView view = mainView as ColumnView;
            if (updating || view == null)
            {
                return;
            }
            DataGridViewCell cell = grid.CurrentCell;
            if (cell == null && grid.Rows.Count > 0)
            {
                return;
            }
            if (cell != null)
            {
                view.SetFocusedColumn(ColumnAt(cell.ColumnIndex));
            }
            view.SetFocusedRow(cell == null ? ColumnView.InvalidRowHandle : cell.RowIndex, false);
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            GridView gv = GridView;
            if (c == null || gv == null || e.RowIndex < 0 || e.RowIndex >= gv.RowCount)
            {
                return;
            }
            if (e.Value != null && !(e.Value is DBNull) && c.DisplayFormat.FormatType != FormatType.None)
            {
                e.Value = c.DisplayFormat.Format(e.Value);
                e.FormattingApplied = true;
            }
        }

        private void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            GridView gv = GridView;
            if (c == null || gv == null || e.Button != MouseButtons.Left || !gv.OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            ColumnSortOrder next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            gv.BeginUpdate();
            // In this stub, Ctrl-click adds a column to the existing sort and a plain click
            // replaces the sort. In DevExpress, Shift-click adds a sort column and Ctrl-click
            // clears that column's sort.
            if ((ModifierKeys & Keys.Control) == 0)
            {
                gv.SortInfo.Clear();
            }
            c.SortOrder = next;
            gv.EndUpdate();
        }

        private void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            GridColumn c = e.Column.Tag as GridColumn;
            if (!updating && c != null && GridView != null && !GridView.OptionsView.ColumnAutoWidth)
            {
                updating = true;
                c.Width = e.Column.Width;
                updating = false;
            }
        }

        private void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn c = ColumnAt(e.ColumnIndex);
            if (!updating && c != null && e.RowIndex >= 0 && GridView != null)
            {
                GridView.SetRowCellValue(e.RowIndex, c, grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            }
        }
    }
}
