using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace Brivalin.Common
{
    /// <summary>
    /// One changed grid cell and the colour it flashes in (FlashColorHelper).
    /// </summary>
    public class ChangeRow
    {
        public int RowHandle { get; set; }

        public GridColumn Column { get; set; }

        public Color FlashColor { get; set; }
    }
}
