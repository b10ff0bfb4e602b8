/*
 * Lays out BlankControl cells inside a bordered panel from fractional rectangles stored on each
 * cell, so a resize only recomputes pixel bounds. A new plugin splits the focused or largest cell
 * in half. An emptied cell is removed and its space goes to neighbours that exactly cover one of
 * its sides. Dragging the gap between cells moves every edge on that line. Only cells with Dock
 * None are laid out or dragged, which is how a maximised cell leaves the grid. Locking hides close
 * buttons and disables splitter dragging.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Plugin;

namespace Brivalin.PowerSplitPanel
{
    /// <summary>
    /// The area of a page split into cells (BlankControls) with draggable splitters between them.
    /// Cells keep their place as fractions of the area, so they follow resizes and a layout saved at another size.
    /// </summary>
    public class SplitPanel : Panel
    {
        /// <summary>
        /// Tolerance for treating two fractional edges as the same line.
        /// </summary>
        private const float Eps = 0.001f;
        /// <summary>
        /// Smallest fraction a splitter drag may leave a cell along the drag direction.
        /// </summary>
        private const float MinCell = 0.05f;
        private readonly int border;
        private readonly int splitter;
        private bool locked;
        /// <summary>
        /// Fraction of the splitter being dragged, or -1 while no drag is in progress.
        /// </summary>
        private float dragEdge = -1;
        private bool dragVertical;

        public event EventHandler ContentChanged;

        public SplitPanel() : this(1, 4, false)
        {
        }

        public SplitPanel(int border, int splitter) : this(border, splitter, false)
        {
        }

        public SplitPanel(int border, int splitter, bool locked)
        {
            this.border = border;
            this.splitter = splitter;
            this.locked = locked;
            DoubleBuffered = true;
        }

        public bool IsLocked
        {
            get { return locked; }
        }

        public BlankControl FocusControl { get; private set; }

        public void SetLockedState(bool isLocked)
        {
            locked = isLocked;
            // Each frame re-reads the lock, so close buttons appear or vanish at once.
            foreach (BlankControl b in Holders())
            {
                foreach (BasePanel bp in b.GetIPlugins())
                {
                    bp.ShowToolbar();
                }
            }
        }

        public void SetControl(BasePlugin plugin)
        {
            SetControl(plugin, true);
        }

        // Puts the plugin into a new cell split off the focused (else the largest) cell, and starts it when asked.
        public void SetControl(BasePlugin plugin, bool start)
        {
            BlankControl blank = new BlankControl(this);
            // Without a focused cell, the cell with the largest pixel area is split. With no
            // cells, or a target that has no Cell, the new cell takes the whole area.
            BlankControl target = FocusControl ?? Holders().OrderByDescending(b => b.Width * b.Height).FirstOrDefault();
            if (target == null || !target.Cell.HasValue)
            {
                blank.Cell = new RectangleF(0, 0, 1, 1);
            }
            else
            {
                RectangleF c = target.Cell.Value;
                // Splits across the longer side. A cell at (0,0,1,1) that is wider than tall
                // becomes (0,0,0.5,1), and the new cell gets (0.5,0,0.5,1).
                if (target.Width >= target.Height)
                {
                    target.Cell = new RectangleF(c.X, c.Y, c.Width / 2, c.Height);
                    blank.Cell = new RectangleF(c.X + c.Width / 2, c.Y, c.Width / 2, c.Height);
                }
                else
                {
                    target.Cell = new RectangleF(c.X, c.Y, c.Width, c.Height / 2);
                    blank.Cell = new RectangleF(c.X, c.Y + c.Height / 2, c.Width, c.Height / 2);
                }
            }
            blank.AddBasePlugin(plugin);
            Controls.Add(blank);
            plugin.ShowToolbar();
            ApplyLayout();
            FocusHolder(blank);
            if (start)
            {
                plugin.Start();
            }
        }

        public void RemoveAllPlugin()
        {
            List<BlankControl> old = Holders().ToList();
            Controls.Clear();
            FocusControl = null;
            // Disposed only after the caller has moved the module instances it reuses into new cells.
            if (IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)delegate { old.ForEach(b => b.Dispose()); });
            }
        }

        // Takes the cells' pixel bounds as laid out on a width x height area (a saved layout) and fits them to this panel.
        public void ResplitAfterReload(int width, int height)
        {
            foreach (BlankControl b in Holders())
            {
                // Converts each cell's current pixel bounds using the given size rather than this
                // panel's, then lays the cells out at the current size.
                b.Cell = ToCell(b.Bounds, width, height);
            }
            ApplyLayout();
        }

        public void SetForeEvent(int x, int y)
        {
            // x and y are client coordinates of this panel; a point on a splitter or border
            // matches no cell and changes nothing.
            BlankControl b = Holders().FirstOrDefault(h => h.Bounds.Contains(x, y));
            if (b != null)
            {
                FocusHolder(b);
            }
        }

        // Drops the cells left empty, giving their room to their neighbours.
        public void FireContentChanged()
        {
            // The list is built first because removing controls while enumerating Controls would
            // break the enumeration.
            foreach (BlankControl b in Holders().Where(h => h.GetIPlugins().Count == 0).ToList())
            {
                Controls.Remove(b);
                if (FocusControl == b)
                {
                    FocusControl = null;
                }
                if (b.Cell.HasValue)
                {
                    // GiveSpace sees only the cells still in Controls, so the removed cell cannot
                    // claim its own space.
                    GiveSpace(b.Cell.Value);
                }
                b.Dispose();
            }
            ApplyLayout();
            EventHandler handler = ContentChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        internal void FocusHolder(BlankControl b)
        {
            if (FocusControl != null && FocusControl != b)
            {
                FocusControl.BackColor = SystemColors.ControlDark;
            }
            FocusControl = b;
            // The cell's 1-pixel padding shows this colour, so the focused cell gets a highlighted
            // frame.
            b.BackColor = SystemColors.Highlight;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplyLayout();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press on a splitter of an unlocked panel starts a drag.
            if (!locked && e.Button == MouseButtons.Left && !FindEdge(e.Location, out dragEdge, out dragVertical))
            {
                dragEdge = -1;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            float edge;
            bool vertical;
            if (dragEdge >= 0)
            {
                // Converts the mouse position back into a fraction with the formula ApplyLayout
                // uses. With the area of 402 worked out in Area, x 300 gives (300 - 1) / 402,
                // about 0.744.
                MoveEdge(dragVertical ? (e.X - border) / (float)Area().Width : (e.Y - border) / (float)Area().Height);
            }
            else if (!locked && FindEdge(e.Location, out edge, out vertical))
            {
                Cursor = vertical ? Cursors.VSplit : Cursors.HSplit;
            }
            else
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragEdge = -1;
        }

        private IEnumerable<BlankControl> Holders()
        {
            return Controls.OfType<BlankControl>();
        }

        // The area cells are fractions of: the inside of the border plus one splitter, so adjacent cells share an edge.
        private Size Area()
        {
            // With a 400-pixel width, border 1 and splitter 4, the area is 402. A cell from 0 to
            // 0.5 covers pixels 1 to 197 and one from 0.5 to 1 covers 202 to 398, leaving a
            // 4-pixel gap and a 1-pixel border on each side.
            return new Size(Math.Max(1, ClientSize.Width - 2 * border + splitter), Math.Max(1, ClientSize.Height - 2 * border + splitter));
        }

        private RectangleF ToCell(Rectangle r, int width, int height)
        {
            float w = Math.Max(1, width - 2 * border + splitter), h = Math.Max(1, height - 2 * border + splitter);
            // Reverses ApplyLayout by adding the splitter back to the right and bottom. On a
            // 400-pixel width with border 1 and splitter 4, left 1 and right 198 give the
            // fractions 0 and 0.5.
            return RectangleF.FromLTRB((r.Left - border) / w, (r.Top - border) / h, (r.Right - border + splitter) / w, (r.Bottom - border + splitter) / h);
        }

        private void ApplyLayout()
        {
            Size a = Area();
            // Cells docked to fill are maximised and keep the bounds that docking gives them.
            foreach (BlankControl b in Holders().Where(h => h.Dock == DockStyle.None))
            {
                if (!b.Cell.HasValue)
                {
                    // A cell added without a fraction gets one from its current bounds.
                    b.Cell = ToCell(b.Bounds, ClientSize.Width, ClientSize.Height);
                }
                RectangleF c = b.Cell.Value;
                int x = (int)Math.Round(c.Left * a.Width), y = (int)Math.Round(c.Top * a.Height);
                int r = (int)Math.Round(c.Right * a.Width) - splitter, btm = (int)Math.Round(c.Bottom * a.Height) - splitter;
                b.SetBounds(border + x, border + y, Math.Max(0, r - x), Math.Max(0, btm - y));
            }
        }

        private void GiveSpace(RectangleF r)
        {
            List<BlankControl> cells = Holders().Where(h => h.Cell.HasValue).ToList();
            // Sides 0 and 1 are the cells left and right of the gap, and sides 2 and 3 are those
            // above and below. The first side whose neighbours lie within the gap's span and
            // together cover its full length takes all the space, stretched across the gap. If no
            // side qualifies, the space stays empty.
            for (int side = 0; side < 4; side++)
            {
                bool horizontal = side < 2;
                List<BlankControl> next = cells.Where(h => Adjoins(h.Cell.Value, r, side)).ToList();
                float covered = next.Sum(h => horizontal ? h.Cell.Value.Height : h.Cell.Value.Width);
                if (next.Count == 0 || Math.Abs(covered - (horizontal ? r.Height : r.Width)) > Eps)
                {
                    continue;
                }
                foreach (BlankControl h in next)
                {
                    RectangleF c = h.Cell.Value;
                    h.Cell = horizontal
                        ? RectangleF.FromLTRB(Math.Min(c.Left, r.Left), c.Top, Math.Max(c.Right, r.Right), c.Bottom)
                        : RectangleF.FromLTRB(c.Left, Math.Min(c.Top, r.Top), c.Right, Math.Max(c.Bottom, r.Bottom));
                }
                return;
            }
        }

        private static bool Adjoins(RectangleF c, RectangleF r, int side)
        {
            // A neighbour must lie within the gap's rows or columns, so a cell that only partly
            // overlaps the side never counts.
            bool inRows = c.Top >= r.Top - Eps && c.Bottom <= r.Bottom + Eps;
            bool inColumns = c.Left >= r.Left - Eps && c.Right <= r.Right + Eps;
            switch (side)
            {
                case 0: return inRows && Near(c.Right, r.Left);
                case 1: return inRows && Near(c.Left, r.Right);
                case 2: return inColumns && Near(c.Bottom, r.Top);
                default: return inColumns && Near(c.Top, r.Bottom);
            }
        }

        private static bool Near(float a, float b)
        {
            return Math.Abs(a - b) < Eps;
        }

        // A point in the gap right of or below a cell lies on the splitter at that cell's edge.
        private bool FindEdge(Point p, out float edge, out bool vertical)
        {
            // Only right and bottom edges are tested, so every inner splitter belongs to the cell
            // left of it or above it. Edges at 1 are the outer border and are skipped.
            foreach (BlankControl b in Holders().Where(h => h.Cell.HasValue && h.Dock == DockStyle.None))
            {
                RectangleF c = b.Cell.Value;
                if (c.Right < 1 - Eps && p.Y >= b.Top && p.Y < b.Bottom && p.X >= b.Right && p.X <= b.Right + splitter)
                {
                    edge = c.Right;
                    vertical = true;
                    return true;
                }
                if (c.Bottom < 1 - Eps && p.X >= b.Left && p.X < b.Right && p.Y >= b.Bottom && p.Y <= b.Bottom + splitter)
                {
                    edge = c.Bottom;
                    vertical = false;
                    return true;
                }
            }
            edge = -1;
            vertical = false;
            return false;
        }

        // Moves every cell edge lying on the dragged splitter, keeping each cell at least MinCell wide.
        private void MoveEdge(float to)
        {
            List<BlankControl> cells = Holders().Where(h => h.Cell.HasValue).ToList();
            Func<RectangleF, float> lo = c => dragVertical ? c.Left : c.Top;
            Func<RectangleF, float> hi = c => dragVertical ? c.Right : c.Bottom;
            List<BlankControl> before = cells.Where(h => Near(hi(h.Cell.Value), dragEdge)).ToList();
            List<BlankControl> after = cells.Where(h => Near(lo(h.Cell.Value), dragEdge)).ToList();
            // Bounds the move so that no cell on either side shrinks below MinCell. For example, a
            // cell running from 0.2 to the dragged edge gives a minimum of 0.25.
            float min = before.Select(h => lo(h.Cell.Value) + MinCell).DefaultIfEmpty(0).Max();
            float max = after.Select(h => hi(h.Cell.Value) - MinCell).DefaultIfEmpty(1).Min();
            to = Math.Max(min, Math.Min(max, to));
            foreach (BlankControl h in before)
            {
                RectangleF c = h.Cell.Value;
                h.Cell = dragVertical ? RectangleF.FromLTRB(c.Left, c.Top, to, c.Bottom) : RectangleF.FromLTRB(c.Left, c.Top, c.Right, to);
            }
            foreach (BlankControl h in after)
            {
                RectangleF c = h.Cell.Value;
                h.Cell = dragVertical ? RectangleF.FromLTRB(to, c.Top, c.Right, c.Bottom) : RectangleF.FromLTRB(c.Left, to, c.Right, c.Bottom);
            }
            // Tracks the new position so the next mouse move finds the same cells again by their
            // moved edges.
            dragEdge = to;
            ApplyLayout();
        }
    }
}
