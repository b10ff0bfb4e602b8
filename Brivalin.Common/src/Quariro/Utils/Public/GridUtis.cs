/*
 * Removes every hidden column from a GridView's column collection in place, under a lock on the
 * collection's SyncRoot.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Layout;
namespace Brivalin.Quariro.Utils.Public
{
    public static class GridUtis
    {
        /// <summary>
        /// 移除GridView的隐藏列
        /// </summary>
        /// <param name="view">GridView对象</param>
        public static void RemoveUnVisableColumns(GridView view)
        {
            if (view != null)
            {
                // The lock only keeps out other code that locks the same SyncRoot.
                lock (view.Columns.SyncRoot)
                {
                    for (int i = 0; i < view.Columns.Count; i++)
                    {
                        if (!view.Columns[i].Visible)
                        {
                            view.Columns.RemoveAt(i);
                            // Stepping i back rechecks the slot the next column shifted into.
                            // Without it, of two adjacent hidden columns only the first would be
                            // removed.
                            i--;
                        }
                    }
                }
            }
        }
    }
}
