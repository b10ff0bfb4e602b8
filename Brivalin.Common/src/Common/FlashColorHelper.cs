/*
 * Highlights grid cells for a short time after their value changes. ChangedData can be called from
 * any thread: it records the cell with an expiry time and asks the UI thread to start the timer
 * and repaint. The view's RowCellStyle handler then colours every cell that still has an entry. A
 * 100 ms timer removes expired entries, repaints when any were removed, and stops itself when none
 * are left. The flashes dictionary is shared by these paths and is only touched under its lock.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Brivalin.Common
{
    /// <summary>
    /// Flashes changed grid cells: a cell passed to ChangedData shows its FlashColor (as fore and/or back
    /// colour) for FlashInterval ms (1000 when 0), if IsFlashCell is set.
    /// </summary>
    public class FlashColorHelper : IDisposable
    {
        private readonly GridControl grid;
        private readonly GridView view;
        /// <summary>
        /// Keyed by "rowHandle|FieldName". The value holds the change, for its colour, and the time
        /// the flash ends.
        /// </summary>
        private readonly Dictionary<string, KeyValuePair<ChangeRow, DateTime>> flashes = new Dictionary<string, KeyValuePair<ChangeRow, DateTime>>();
        private readonly Timer timer = new Timer();

        public FlashColorHelper(GridControl grid, GridView view)
        {
            this.grid = grid;
            this.view = view;
            view.RowCellStyle += View_RowCellStyle;
            // Expiry is checked every 100 ms, so a flash can last up to about 100 ms longer than
            // FlashInterval.
            timer.Interval = 100;
            timer.Tick += delegate { Expire(); };
        }

        public bool IsFlashCell { get; set; }
        public uint FlashInterval { get; set; }
        public bool ForeColorChange { get; set; }
        public bool BackColorChange { get; set; }

        public void ChangedData(ChangeRow change)
        {
            if (!IsFlashCell || change == null || change.Column == null)
            {
                return;
            }
            lock (flashes)
            {
                // A second change to the same cell replaces the entry and restarts its time.
                // Example: FlashInterval 0 ends the flash 1000 ms from now, and FlashInterval 250
                // ends it 250 ms from now.
                flashes[change.RowHandle + "|" + change.Column.FieldName] = new KeyValuePair<ChangeRow, DateTime>(change, DateTime.Now.AddMilliseconds(FlashInterval == 0 ? 1000 : FlashInterval));
            }
            if (grid.IsHandleCreated && !grid.IsDisposed)
            {
                // The WinForms timer and Invalidate must run on the grid's thread, so both go
                // through BeginInvoke. Without a created handle, only the entry is stored.
                grid.BeginInvoke(new MethodInvoker(delegate { timer.Start(); grid.Invalidate(); }));
            }
        }

        private void View_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            KeyValuePair<ChangeRow, DateTime> flash;
            lock (flashes)
            {
                // The entry is copied out under the lock, and the colours are set after the lock
                // is released.
                if (e.Column == null || !flashes.TryGetValue(e.RowHandle + "|" + e.Column.FieldName, out flash))
                {
                    return;
                }
            }
            if (ForeColorChange)
            {
                e.Appearance.ForeColor = flash.Key.FlashColor;
            }
            if (BackColorChange)
            {
                e.Appearance.BackColor = flash.Key.FlashColor;
            }
        }

        private void Expire()
        {
            lock (flashes)
            {
                // Expired keys are collected first because a dictionary can't be changed while it
                // is being enumerated.
                List<string> done = new List<string>();
                foreach (KeyValuePair<string, KeyValuePair<ChangeRow, DateTime>> f in flashes)
                {
                    if (f.Value.Value <= DateTime.Now)
                    {
                        done.Add(f.Key);
                    }
                }
                done.ForEach(k => flashes.Remove(k));
                if (flashes.Count == 0)
                {
                    timer.Stop();
                }
                if (done.Count > 0)
                {
                    grid.Invalidate();
                }
            }
        }

        public void Dispose()
        {
            // Unhooks the view so a disposed helper stops styling cells. The grid and view
            // themselves are not disposed here.
            view.RowCellStyle -= View_RowCellStyle;
            timer.Dispose();
        }
    }
}
