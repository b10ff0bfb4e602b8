/*
 * Checks two grid layout helpers on a three-column GridView bound to three Deal rows. FormatObject
 * saves a view's column order, visibility and sort as a string and applies that string to another
 * view. GridUtis drops the hidden columns from a view. NewGrid builds the same grid every time, so
 * a state saved from one view can be checked on a fresh one.
 */
using System.Collections.Generic;
using System.Linq;
using Brivalin.Common.Format;
using Brivalin.Quariro.Utils.Public;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Brivalin.Tests
{
    // Grid format and layout (FormatObject column snapshots, GridUtis) over the grid stand-in.
    public class FormatObjectTests
    {
        public class Deal
        {
            public string Symbol { get; set; }
            public decimal Amount { get; set; }
            public string Side { get; set; }
        }

        private static GridView NewGrid()
        {
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            foreach (string f in new[] { "Symbol", "Amount", "Side" })
            {
                view.Columns.Add(new GridColumn { FieldName = f, Name = "col" + f, Caption = f, Visible = true });
            }
            grid.DataSource = new List<Deal>
            {
                new Deal { Symbol = "EURUSD", Amount = 5, Side = "Buy" },
                new Deal { Symbol = "USDJPY", Amount = 9, Side = "Sell" },
                new Deal { Symbol = "GBPUSD", Amount = 7, Side = "Buy" },
            };
            return view;
        }

        private static string[] Shown(GridView view)
        {
            // Gives the field names of the visible columns in screen order, taken from
            // VisibleIndex rather than from their order in the collection.
            return view.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).Select(c => c.FieldName).ToArray();
        }

        [Fact]
        public void ColumnsViewStateRestoresOrderVisibilityAndSort()
        {
            GridView saved = NewGrid();
            saved.Columns["Amount"].VisibleIndex = 0;
            saved.Columns["Side"].Visible = false;
            saved.Columns["Amount"].SortOrder = ColumnSortOrder.Descending;
            // The saved state puts Amount first, hides Side and sorts Amount in descending order.
            // Applying it to an untouched grid must bring back all three.
            string state = FormatObject.GetGridColumnsViewState(saved);

            GridView view = NewGrid();
            FormatObject.SetGridColumnsViewState(state, view);

            Assert.Equal(new[] { "Amount", "Symbol" }, Shown(view));
            // With the descending sort, handles 0 to 2 hold amounts 9, 7 and 5. Data-source row 2
            // (GBPUSD, 7) therefore sits at handle 1.
            Assert.Equal(new object[] { 9m, 7m, 5m }, Enumerable.Range(0, 3).Select(h => view.GetRowCellValue(h, "Amount")).ToArray());
            Assert.Equal(1, view.GetRowHandle(2));
        }

        [Fact]
        public void BrokenViewStateLeavesTheLayoutAlone()
        {
            GridView view = NewGrid();
            // Truncated XML must neither throw nor change anything: the default column order stays
            // in place.
            FormatObject.SetGridColumnsViewState("<ColumnsViews><Column>", view);
            Assert.Equal(new[] { "Symbol", "Amount", "Side" }, Shown(view));
        }

        [Fact]
        public void RemoveUnVisableColumnsKeepsOnlyShownColumns()
        {
            GridView view = NewGrid();
            view.Columns["Symbol"].Visible = false;
            view.Columns["Amount"].Visible = false;
            GridUtis.RemoveUnVisableColumns(view);
            Assert.Equal(new[] { "Side" }, view.Columns.Select(c => c.FieldName).ToArray());
            // Only Side is left, and row 0 still reads Buy, so the rows stay bound after the other
            // columns are removed.
            Assert.Equal("Buy", view.GetRowCellValue(0, view.Columns[0]));
        }
    }
}
