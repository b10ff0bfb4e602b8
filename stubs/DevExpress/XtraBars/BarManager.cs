// Stand-in for DevExpress.XtraBars.BarManager, Bar and BarDockControl: when initialised, the manager
// turns each Bar's links into a ToolStrip placed in the dock control of the bar's side on its Form.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    public partial class Bar
    {
        public Bar()
        {
            ToolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };
        }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        /// <summary>
        /// CanDockStyle and FloatLocation are only stored in this stub, and DevExpress uses them to
        /// let users drag bars and float them.
        /// </summary>
        public Point FloatLocation { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        // The tool strip that shows this bar.
        internal ToolStrip ToolStrip { get; private set; }

        internal void Build()
        {
            ToolStrip.Items.Clear();
            ToolStrip.Text = Text ?? BarName;
            bool vertical = DockStyle == BarDockStyle.Left || DockStyle == BarDockStyle.Right;
            ToolStrip.Dock = vertical ? System.Windows.Forms.DockStyle.Fill : System.Windows.Forms.DockStyle.Top;
            ToolStrip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            foreach (LinkPersistInfo l in LinksPersistInfo)
            {
                if (l.BeginGroup && ToolStrip.Items.Count > 0)
                {
                    ToolStrip.Items.Add(new ToolStripSeparator());
                }
                ToolStrip.Items.Add(l.Item.CreateLink(l));
            }
        }
    }

    // The bars or items of a manager: each one added is given the manager.
    public class BarManagerList<T> : List<T>
    {
        private readonly Action<T> own;

        internal BarManagerList(Action<T> own)
        {
            this.own = own;
        }

        public new void Add(T item)
        {
            own(item);
            base.Add(item);
        }

        public new void AddRange(IEnumerable<T> items)
        {
            foreach (T i in items)
            {
                Add(i);
            }
        }
    }

    public partial class BarDockControl : Panel
    {
        public BarDockControl()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Size = Size.Empty;
        }

        public BarManager Manager { get; set; }
    }

    public partial class BarManager : Component, ISupportInitialize
    {
        private static readonly DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
        private bool initializing;
        private Control form;

        public BarManager()
        {
            Bars = new BarManagerList<Bar>(b => b.Manager = this);
            Items = new BarManagerList<BarItem>(i => i.Manager = this);
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public BarManagerList<Bar> Bars { get; private set; }
        public BarManagerList<BarItem> Items { get; private set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public ImageCollection Images { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// AllowCustomization, AllowQuickCustomization and each Bar's OptionsBar are only stored in
        /// this stub. DevExpress uses them to offer or hide runtime bar customization.
        /// </summary>
        public bool AllowCustomization { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;

        public Control Form
        {
            get { return form; }
            set { form = value; if (!initializing) Build(); }
        }

        public void BeginInit()
        {
            initializing = true;
        }

        public void EndInit()
        {
            initializing = false;
            Build();
        }

        // Places every bar's tool strip: in the dock control of its side (the four dock controls are
        // added top, bottom, left, right), or straight onto the form when there is none.
        private void Build()
        {
            if (form == null)
            {
                return;
            }
            foreach (BarItem i in Items)
            {
                i.ClearLinks();
            }
            for (int i = 0; i < DockControls.Count && i < sides.Length; i++)
            {
                DockControls[i].Manager = this;
                DockControls[i].Dock = sides[i];
            }
            foreach (Bar bar in Bars)
            {
                bar.Build();
                // DockStyle None and Standalone both land on the top side here, and DockRow and
                // DockCol are never read. DevExpress floats a None bar and uses the row and column
                // to position bars.
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                Control host = DockControls.Find(d => d.Dock == side) ?? form;
                if (bar.ToolStrip.Parent != host)
                {
                    host.Controls.Add(bar.ToolStrip);
                }
            }
        }
    }
}
