/*
 * Converts page layouts between two hosting forms. One is a WPF Grid in which each container
 * becomes a Border spanning star-sized cells, with fixed splitter tracks between the cells. The
 * other is a WinForms split panel inside a WindowsFormsHost. ToMtf and RestoreMtf build the Grid
 * from a BrivalinPage through BrivalinLayoutToMtf, which turns distinct container edges into grid
 * lines, creates module instances or reuses cached ones, and wraps each WinForms plugin control in
 * a tab. ToBrivalin goes the other way: it detaches plugin controls from their Grid hosts,
 * disposes those hosts and hands a new split panel to LayoutHandler.Restore. ToMtf disposes the
 * page's SplitPanel and WinFormHost, and ToBrivalin creates fresh ones, so each direction relies
 * on the state the other leaves.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Brivalin.Frame.Module;
using Brivalin.Plugin.Imp;
using Brivalin.Common;

namespace Brivalin.Frame.Page
{

    /// <summary>
    /// 进行mtf与atf格式的转换
    /// </summary>
    public class LayoutTrans
    {
        /// <summary>
        /// Fixed pixel thickness of the splitter rows and columns inserted between star-sized
        /// cells.
        /// </summary>
        private static readonly int MtfBorderWidth = 5;
        /// <summary>
        /// ATF转MTF
        /// </summary>
        /// <param name="tabControl"></param>
        public static void ToMtf(TabControl tabControl)
        {
            // Every tab is converted, and each tab's layout is read through its PageItem.
            foreach (TabItem tabItem in tabControl.Items)
            {
                PageItem page = PageManager.Page(tabItem);
                // The layout is taken before the split panel is disposed below, and it is kept in
                // Tag so ToBrivalin can read it back later.
                BrivalinPage brivalinPage = page.Layout();
                tabItem.Tag = brivalinPage;
                Grid grid = new Grid();
                BrivalinLayoutToMtf(brivalinPage, grid);
                tabItem.Content = grid;

                // The plugin controls have already been removed from their old WinForms parents
                // while the grid was built, so disposing the panel and host here does not dispose
                // the controls now shown in the grid.
                page.SplitPanel.Dispose();
                page.WinFormHost.Dispose();
            }
        }

        /// <summary>
        /// 进行复原布局
        /// </summary>
        /// <param name="tabItem"></param>
        /// <param name="layout"></param>
        public static void RestoreMtf(TabItem tabItem, BrivalinPage layout)
        {
            // Unlike ToMtf, this starts from a saved layout rather than the page's live split
            // panel, so the header is taken from it as well.
            tabItem.Header = layout.DisplayName;
            Grid grid = new Grid();
            tabItem.Content = grid;
            tabItem.Tag = layout;
            // The returned list holds only plugins that were actually placed in the grid, and each
            // is then associated with this tab's page.
            var plugins = BrivalinLayoutToMtf(layout, grid);
            for (int i = 0; i < plugins.Count; i++)
            {
                PageManager.AddPluginPage(plugins[i], PageManager.Page(tabItem));
            }
        }


        /// <summary>
        /// Brivalin Page布局转为mtf形式
        /// </summary>
        /// <param name="layout"></param>
        private static List<IPluginNew> BrivalinLayoutToMtf(BrivalinPage layout, Grid grid)
        {
            // Collects only instances that turned out to be WinForms UserControls and were hosted;
            // modules that failed to create or are not UserControls are left out.
            List<IPluginNew> plugins = new List<IPluginNew>();
            List<int> columns = new List<int>();//列表
            List<int> rows = new List<int>();//行距

            // Each distinct left edge becomes a column line and each distinct top edge a row line.
            foreach (BrivalinContainer c in layout.Containers)
            {
                if (!columns.Contains(c.Location.X))
                    columns.Add(c.Location.X);

                if (!rows.Contains(c.Location.Y))
                    rows.Add(c.Location.Y);
            }

            //下面是为了Grid的后两列、后两行的宽度不为0
            columns.Add(layout.Size.Width);
            rows.Add(layout.Size.Height);
            // Containers can arrive in any order, but the star widths and the span search below
            // both assume ascending lines.
            columns.Sort();
            rows.Sort();

            #region 建立Grid格线
            for (int col = 0; col < columns.Count - 1; col++)
            {
                //拆分窗口的宽度为分隔条厚度
                if (col != 0)
                {
                    GridLength borderLength = new GridLength(MtfBorderWidth);
                    ColumnDefinition borderGrid = new ColumnDefinition();
                    borderGrid.Width = borderLength;
                    grid.ColumnDefinitions.Add(borderGrid);
                }
                // Star weights are the pixel gaps, so the cells keep the original proportions
                // while the grid stretches to any size.
                GridLength gl = new GridLength(columns[col + 1] - columns[col], GridUnitType.Star);
                ColumnDefinition gridCol = new ColumnDefinition();
                gridCol.Width = gl;
                grid.ColumnDefinitions.Add(gridCol);
            }

            // Rows follow the same scheme as columns: star rows are weighted by their pixel gaps
            // and separated by fixed splitter rows.
            for (int row = 0; row < rows.Count - 1; row++)
            {
                //拆分窗口的高度为分隔条厚度
                if (row != 0)
                {
                    GridLength borderLength = new GridLength(MtfBorderWidth);
                    RowDefinition borderGrid = new RowDefinition();
                    borderGrid.Height = borderLength;
                    grid.RowDefinitions.Add(borderGrid);
                }
                GridLength gl = new GridLength(rows[row + 1] - rows[row], GridUnitType.Star);
                RowDefinition gridRow = new RowDefinition();
                gridRow.Height = gl;
                grid.RowDefinitions.Add(gridRow);
            }
            #endregion

            #region 在Grid格线上布局
            foreach (BrivalinContainer c in layout.Containers)
            {
                // IndexOf always finds the edge here, because every container's left and top edges
                // were added as lines above.
                int x = columns.IndexOf(c.Location.X);//container的Column起始位置
                int y = rows.IndexOf(c.Location.Y);//container的Row起始位置

                // The span runs to the first grid line at or past the container's far edge. Example:
                // X 0, width 300, lines 0,300,800: the first line not smaller than 300 is index 1, so
                // xspan is 1 and the container ends at line 1.
                int xspan = FindFirstLarger(c.Size.Width + c.Location.X - 1, columns) - x;//container的Column跨度
                int yspan = FindFirstLarger(c.Size.Height + c.Location.Y - 1, rows) - y;//container的Row跨度

                Border pluginHost = new Border();
                grid.Children.Add(pluginHost);
                // Layout cell indexes are doubled to land on star tracks and skip the splitter
                // tracks.
                Grid.SetRow(pluginHost, y * 2);
                Grid.SetColumn(pluginHost, x * 2);
                // Doubling indexes skips splitter rows and columns; spanning n cells covers 2n-1
                // grid tracks including the splitters between them.
                Grid.SetRowSpan(pluginHost, yspan * 2 - 1);
                Grid.SetColumnSpan(pluginHost, xspan * 2 - 1);

                // A container with no plugins gets only an empty Border. A single plugin is still
                // wrapped in a tab, and that tab always uses the top-tab template.
                if (c.Plugins.Count == 1)//单个
                {
                    BrivalinModuleSerial module = c.Plugins[0];
                    // The layout indexer serves as the per-module instance cache; null means no
                    // instance is stored yet.
                    IPluginNew plugin = layout[module];
                    if (plugin == null)//如果还没创建module实例
                    {
                        // Module instances are created once and cached on the layout, so a rebuild
                        // reuses the same control.
                        plugin = ModuleManager.CreateModule(module.ModuleID, false) as IPluginNew;
                        if (plugin != null && module.Params != null)
                        {
                            if (!string.IsNullOrEmpty(module.Params.InnerXml))
                            {
                                // A bad parameter string is logged and the module is still shown
                                // with its defaults.
                                try
                                {
                                    plugin.Parameter = module.Params.InnerXml;
                                }
                                catch (System.Exception ex)
                                {
                                    LogHelper.Info($"BrivalinLayoutToMtf Parameter: module={module.ModuleID}");
                                    LogHelper.Info($"BrivalinLayoutToMtf Parameter: param={module.Params.InnerXml}");
                                    LogHelper.Info($"BrivalinLayoutToMtf Parameter: {ex.Message}");
                                    LogHelper.Info(ex.StackTrace);
                                }
                            }
                            // In this branch, toolbar visibility is set only when the module
                            // carries a Params object.
                            plugin.ToolbarVisible = module.ToolbarVisible;
                        }
                        layout[module] = plugin;
                    }
                    if (plugin != null)
                    {
                        // Only WinForms UserControls can be hosted. Other plugin types stay cached
                        // on the layout but are not shown or returned.
                        System.Windows.Forms.UserControl c_fplugin = plugin as System.Windows.Forms.UserControl;
                        if (c_fplugin != null)
                        {
                            // A WinForms control can have only one parent, so it is detached from
                            // its previous host first.
                            if (c_fplugin.Parent != null)
                            {
                                c_fplugin.Parent.Controls.Remove(c_fplugin);
                            }

                            // A new WindowsFormsHost is made on every build. The control keeps its
                            // identity across builds, but its host does not.
                            WindowsFormsHost formHost = new WindowsFormsHost();

                            #region 加入tabControl
                            TabControl tabControl = new TabControl();
                            tabControl.Template = Application.Current.Resources["ctTopTab"] as ControlTemplate;
                            pluginHost.Child = tabControl;
                            TabItem item = new TabItem();
                            tabControl.Items.Add(item);
                            item.Header = module.DisplayName;
                            item.Content = formHost;
                            #endregion
                            // A resource reference is used rather than a fixed value, so the host
                            // background follows later changes to the scbBackground resource.
                            formHost.SetResourceReference(Control.BackgroundProperty, "scbBackground");
                            formHost.Child = c_fplugin;
                            plugins.Add(plugin);
                        }
                    }
                }
                else if (c.Plugins.Count > 1)//多个
                {
                    TabControl tabControl = new TabControl();
                    // Template resource name is built from the tab direction, e.g. "ctTopTab"; a
                    // missing resource leaves Template null.
                    tabControl.Template = Application.Current.Resources["ct" + c.TabLocation.ToString() + "Tab"] as ControlTemplate;
                    pluginHost.Child = tabControl;
                    // Each module becomes its own tab, in the container's plugin order.
                    foreach (BrivalinModuleSerial module in c.Plugins)
                    {
                        IPluginNew plugin = layout[module];
                        if (plugin == null)//如果还没创建module实例
                        {
                            plugin = ModuleManager.CreateModule(module.ModuleID, false) as IPluginNew;
                            if (plugin != null)
                            {
                                plugin.ToolbarVisible = module.ToolbarVisible;
                                if (module.Params != null && !string.IsNullOrEmpty(module.Params.InnerXml))
                                {
                                    try
                                    {
                                        plugin.Parameter = module.Params.InnerXml;
                                    }
                                    catch (System.Exception ex)
                                    {
                                        LogHelper.Info($"BrivalinLayoutToMtf Parameter: module={module.ModuleID}");
                                        LogHelper.Info($"BrivalinLayoutToMtf Parameter: param={module.Params.InnerXml}");
                                        LogHelper.Info($"BrivalinLayoutToMtf Parameter: {ex.Message}");
                                        LogHelper.Info(ex.StackTrace);
                                    }
                                }
                            }

                            layout[module] = plugin;
                        }

                        if (plugin != null)
                        {
                            System.Windows.Forms.UserControl c_fplugin = plugin as System.Windows.Forms.UserControl;
                            if (c_fplugin != null)
                            {
                                if (c_fplugin.Parent != null)
                                {
                                    c_fplugin.Parent.Controls.Remove(c_fplugin);
                                }

                                WindowsFormsHost formHost = new WindowsFormsHost();

                                TabItem item = new TabItem();
                                tabControl.Items.Add(item);
                                item.Header = module.DisplayName;
                                item.Content = formHost;
                                formHost.SetResourceReference(Control.BackgroundProperty, "scbBackground");
                                // The control was removed from any earlier parent just above, so
                                // it can be assigned to this new host.
                                formHost.Child = c_fplugin;
                                plugins.Add(plugin);
                            }
                        }

                    }
                }
            }

            #endregion

            // Starts all newly hosted plug-ins together once the whole grid has been built.
            LayoutHandler.StartPluginsInThread(plugins);
            // RestoreMtf uses this list to tie each hosted plugin to its page; ToMtf ignores it.
            return plugins;
        }

        /// <summary>
        /// Returns the index of the first value greater than p in the sorted list, or list.Count
        /// when none is larger.
        /// </summary>
        private static int FindFirstLarger(int p, List<int> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i] > p)
                {
                    return i;
                }
            }
            // If no line is larger, Count is returned, so the span reaches the last grid line.
            return list.Count;
        }

        /// <summary>
        /// 布局转换 MTF=>BRIVALIN
        /// </summary>
        /// <param name="tabControl"></param>
        public static void ToBrivalin(TabControl tabControl)
        {
            // Relies on the BrivalinPage that ToMtf or RestoreMtf stored in Tag; a tab without one
            // passes null on to Restore.
            foreach (TabItem tabItem in tabControl.Items)
            {
                PageItem page = PageManager.Page(tabItem);
                Grid grid = tabItem.Content as Grid;
                // MtfLayoutToBrivalin assigns page.WinFormHost, so the next line shows the newly
                // created host and not the one disposed by ToMtf.
                MtfLayoutToBrivalin(grid, tabItem.Tag as BrivalinPage, page);
                tabItem.Content = page.WinFormHost;
            }
        }

        /// <summary>
        /// 将Mtf形式的布局解析到Atf格式
        /// </summary>
        /// <param name="grid"></param>
        private static void MtfLayoutToBrivalin(Grid grid, BrivalinPage brivalinPage, PageItem page)
        {
            // Placed at -2,-2, presumably to hide the panel border.
            Brivalin.PowerSplitPanel.SplitPanel sp = new Brivalin.PowerSplitPanel.SplitPanel(1, 2, false);
            sp.Location = new System.Drawing.Point(-2, -2);
            WindowsFormsHost host = new WindowsFormsHost();
            host.Child = sp;

            // Stored on the page so a later ToMtf can dispose exactly these objects.
            page.SplitPanel = sp;
            page.WinFormHost = host;

            // Every grid child is cast to Border, matching what BrivalinLayoutToMtf creates; any
            // other child type would throw here.
            foreach (Border pluginHost in grid.Children)
            {
                // Handles a host placed directly in a Border. BrivalinLayoutToMtf always places a
                // TabControl there instead, and that case is handled below.
                if (pluginHost.Child is WindowsFormsHost)
                {
                    (pluginHost.Child as WindowsFormsHost).Child = null;
                    (pluginHost.Child as WindowsFormsHost).Dispose();
                }
                else if (pluginHost.Child is TabControl)
                {
                    var pphost = pluginHost.Child as TabControl;
                    foreach (TabItem item in pphost.Items)
                    {
                       
                            // Child is cleared before Dispose so the plugin control is detached
                            // and not disposed with its host, leaving it free to be re-parented
                            // into the new split panel.
                            if (item.Content is WindowsFormsHost )
                            {  
                                (item.Content as WindowsFormsHost).Child = null;
                                (item.Content as WindowsFormsHost).Dispose();
                                 
                            }


                    }
                }
            }

            // LayoutHandler.Restore then fills the new split panel from the saved layout.
            LayoutHandler.Restore(sp, brivalinPage);
        }
    }
}
