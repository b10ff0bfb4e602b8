/*
 * Exercises BasePlugin, the frame that hosts IPluginNew views in a SplitPanel cell, on a shown
 * form. It covers the Start, Pause and Stop calls to the views and popping out into a locked
 * window and back. It also covers the rename dialog opened from the title menu, saving the layout
 * to XML, and giving a closed cell's area back to its neighbour. TestPlugin records every
 * lifecycle call in order, so each test compares the exact sequence. NewForm shows the form, so
 * sizes and visibility are real when the assertions read them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.PowerSplitPanel;
using Brivalin.Util;
using Xunit;

namespace Brivalin.Tests
{
    // BasePlugin in a SplitPanel; SplitPanelManager.SaveScreen.
    [Collection("WinForms")]
    public class BasePluginTests
    {
        [Fact]
        public void PluginPlacedInSplitPanelStartsPausesAndStopsOnce()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                TestPlugin view = new TestPlugin();
                BasePlugin bp = AddPlugin(sp, "Quotes", view);

                // Placing the plugin has already started the view; the second Stop must be
                // ignored, so Stop is recorded only once.
                bp.Pause(true);
                bp.Stop();
                bp.Stop();

                Assert.Equal(new[] { "Start", "Pause True", "Stop" }, view.Calls);
                Assert.Same(bp, view.BasePlugin);
                Assert.Same(view, bp.GetIPluginNew());
            }
        }

        [Fact]
        public void PopOutMovesThePluginIntoItsOwnWindowAndBack()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                TestPlugin view = new TestPlugin();
                BasePlugin bp = AddPlugin(sp, "Quotes", view);

                // Popping out moves the plugin into a new, locked SplitPanel on a separate window
                // titled with the plugin's title, and leaves the original panel empty.
                bp.IsPopup = true;
                Form window = bp.SplitPanel.Parent as Form;

                Assert.True(bp.IsPopup);
                Assert.NotSame(sp, bp.SplitPanel);
                Assert.True(bp.SplitPanel.IsLocked);
                Assert.Equal("Quotes", window.Text);
                Assert.Empty(sp.Controls);

                // Returning puts it back into the original panel inside a BlankControl and hides
                // the window; the round trip neither stops nor restarts the view.
                bp.IsPopup = false;

                Assert.False(bp.IsPopup);
                Assert.Same(sp, bp.SplitPanel);
                Assert.Same(bp, ((BlankControl)sp.Controls[0]).GetIPlugins()[0]);
                Assert.False(window.Visible);
                Assert.Equal(new[] { "Start" }, view.Calls);
            }
        }

        [Fact]
        public void PoppedOutPluginReturnsToALockedPanelOnlyWithSpecialLock()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                BasePlugin bp = AddPlugin(sp, "Quotes", new TestPlugin());
                bp.IsPopup = true;
                SplitPanel popup = bp.SplitPanel;
                Form window = (Form)popup.Parent;
                // Locking the original panel makes the normal return refuse, so the plugin stays
                // in the popup panel.
                sp.SetLockedState(true);
                try
                {
                    bp.IsPopup = false;
                    Assert.Same(popup, bp.SplitPanel);

                    // The refused return already reset IsPopup, so the way back is asked for directly.
                    BasePlugin.IsSpecialLock = true;
                    bp.PopupPlugin(false);
                    Assert.Same(sp, bp.SplitPanel);
                }
                finally
                {
                    // IsSpecialLock is static, so it is reset even when an assertion fails;
                    // otherwise later tests would run with it set.
                    BasePlugin.IsSpecialLock = false;
                    // The popup is a separate form, so it is disposed here as well as the test
                    // form.
                    window.Dispose();
                }
            }
        }

        [Fact]
        public void RenameTitleTakesTheNamesEnteredInTheDialog()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                BasePlugin bp = AddPlugin(sp, "Quotes", new TestPlugin());
                bp.SetThisPluginTitle("Quotes", "报价");
                TitleObject shown = null;

                // The dialog is expected to show the current English and Chinese titles; accepting
                // a new TitleObject applies both names to the plugin.
                DriveRenameDialog(bp, dlg =>
                {
                    shown = dlg.GetRanmeValue;
                    dlg.GetRanmeValue = new TitleObject("Rates", "汇率");
                    dlg.AcceptButton.PerformClick();
                });

                Assert.Equal("Quotes", shown.ViewName);
                Assert.Equal("报价", shown.ViewNameCN);
                Assert.Equal("Rates", bp.GetThisPluginTitleobject().ViewName);
                Assert.Equal("汇率", bp.GetThisPluginTitleobject().ViewNameCN);
            }
        }

        [Fact]
        public void RenameIsRefusedWhileTheLayoutIsLocked()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                BasePlugin bp = AddPlugin(sp, "Quotes", new TestPlugin());
                sp.SetLockedState(true);
                bool opened = false;

                // While the layout is locked, the menu item must not open the dialog, so the
                // callback never runs; PerformClick then returns at once and the helper stops its
                // timer.
                DriveRenameDialog(bp, dlg =>
                {
                    opened = true;
                    dlg.CancelButton.PerformClick();
                });

                Assert.False(opened);
                Assert.Equal("Quotes", bp.GetThisPluginTitle());
            }
        }

        [Fact]
        public void SaveScreenWritesEachCellWithItsPluginsAndViews()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                // Two placements split the panel into two cells: the first has a colour and one
                // view, the second has two views, so both the colour and the view count appear in
                // the file.
                AddPlugin(sp, "Quotes", new TestPlugin()).SetToolBarColor(Color.Red);
                AddPlugin(sp, "Orders", new TestPlugin(), new TestPlugin());
                string path = Path.GetTempFileName();
                try
                {
                    SplitPanelManager.SaveScreen(sp, path);
                    XElement panels = XDocument.Load(path).Root.Element("Panels");
                    List<XElement> cells = panels.Elements("Panel").ToList();
                    XElement quotes = cells[0].Element("Plugins").Element("Plugin");
                    XElement orders = cells[1].Element("Plugins").Element("Plugin");

                    Assert.Equal("2", (string)panels.Attribute("Num"));
                    Assert.Equal("Quotes", (string)quotes.Element("Title"));
                    Assert.Equal("Red", (string)quotes.Element("Color"));
                    Assert.Single(quotes.Elements("Uid"));
                    Assert.Equal("Orders", (string)orders.Element("Title"));
                    // Each hosted view writes one ClaseName element, so the two views give two.
                    Assert.Equal(2, orders.Elements("ClaseName").Count());
                    // The second plugin split the first cell: side by side, filling the panel's width.
                    Assert.True((int)cells[0].Attribute("LocationX") + (int)cells[0].Attribute("Width") < (int)cells[1].Attribute("LocationX"));
                    // A full-height cell is saved as the panel height less 2; the 300-pixel client
                    // area filled by the panel gives 298.
                    Assert.Equal(sp.Height - 2, (int)cells[1].Attribute("Heigh"));
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void ClosingAPluginGivesItsCellBackToTheNeighbour()
        {
            SplitPanel sp;
            using (Form form = NewForm(out sp))
            {
                TestPlugin view = new TestPlugin();
                BasePlugin quotes = AddPlugin(sp, "Quotes", new TestPlugin());
                // The first cell's bounds are taken before the split, so they can be compared
                // after Orders closes.
                Rectangle whole = sp.Controls[0].Bounds;
                BasePlugin orders = AddPlugin(sp, "Orders", view);

                // Close is expected to stop the view, remove its cell and restore the remaining
                // cell to its size before the split.
                orders.Close();

                Assert.Equal(new[] { "Start", "Stop" }, view.Calls);
                Assert.Single(sp.Controls);
                Assert.Equal(whole, sp.Controls[0].Bounds);
            }
        }

        /// <summary>
        /// Shows a 400×300 form filled by a single SplitPanel; the caller owns the form and
        /// disposes it.
        /// </summary>
        private static Form NewForm(out SplitPanel sp)
        {
            Form form = new Form { ClientSize = new Size(400, 300) };
            sp = new SplitPanel { Dock = DockStyle.Fill };
            form.Controls.Add(sp);
            form.Show();
            return form;
        }

        // As the shell's PageManager.AddModule does.
        private static BasePlugin AddPlugin(SplitPanel sp, string title, params TestPlugin[] views)
        {
            BasePlugin bp = new BasePlugin(sp);
            bp.SetThisPluginTitle(title);
            foreach (TestPlugin view in views)
            {
                bp.AddIPlugin(view);
            }
            // Placing the plugin in the panel starts its views, which is why every test expects
            // Start first.
            sp.SetControl(bp);
            return bp;
        }

        // The title menu's Rename shows the dialog modally; a timer running in its loop answers it.
        private static void DriveRenameDialog(BasePlugin bp, Action<RenameUI> answer)
        {
            // The timer starts before the click because PerformClick does not return until the
            // modal dialog closes. Stopping it inside the tick keeps the answer from running
            // twice, and the outer Stop covers the case where no dialog opened.
            using (Timer timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only a visible RenameUI is answered, so a hidden dialog left over from
                    // another test is ignored.
                    RenameUI dlg = Application.OpenForms.OfType<RenameUI>().FirstOrDefault(f => f.Visible);
                    if (dlg != null)
                    {
                        timer.Stop();
                        answer(dlg);
                    }
                };
                timer.Start();
                bp.TitleMenu.Items[0].PerformClick();
                timer.Stop();
            }
        }
    }

    /// <summary>
    /// A minimal IPluginNew view: it appends every Start, Stop and Pause call to Calls in order,
    /// and IsStarted reflects the latest Start or Stop.
    /// </summary>
    internal class TestPlugin : UserControl, IPluginNew
    {
        private bool started;

        public List<string> Calls = new List<string>();
        public string Parameter { get; set; }
        public bool ToolbarVisible { get; set; }
        public bool TitleVisible { get; set; }
        public BasePlugin BasePlugin { get; set; }

        public void Start()
        {
            started = true;
            Calls.Add("Start");
        }

        public void Stop()
        {
            started = false;
            Calls.Add("Stop");
        }

        public bool IsStarted()
        {
            return started;
        }

        public void Pause(bool bFlag)
        {
            Calls.Add("Pause " + bFlag);
        }

        public void SetToolbarColor(Color start, Color end)
        {
        }

        public void ShowMenu(Point screenLocation)
        {
        }
    }
}
