/*
 * Shows the module navigation tree, favorites and recent history, and registers itself with
 * PageManager as the favorites handler so that favorites can be refreshed from elsewhere.
 * Initialize fills the tree and sets fresh favorite and history view models as data contexts. The
 * history list reloads whenever visibility changes, and Reinit queues a favorites reload on the
 * dispatcher.
 */
using System.Windows;
using System.Windows.Controls;
using Brivalin.Frame.UI.UserControls;
using Brivalin.Frame.Page;
using Brivalin.Frame.Module;
using Brivalin.Frame.UI.ViewModel;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// FloatNavigatePanel.xaml 的交互逻辑
    /// </summary>
    public partial class FloatNavigatePanel : UserControl, IFavorite
    {
        string navButtionStyleKey = "navButtonStyle";
        string favButtonStyleKey = "favButtonStyle";

        public FloatNavigatePanel()
        {
            InitializeComponent();

            // Each new panel replaces the previous one as PageManager's favorites handler.
            PageManager.IFavorite = this;

            // Runs on both showing and hiding, reloading history from the view model that
            // Initialize set.
            this.IsVisibleChanged += delegate
            {
                (this.recentContainer.DataContext as HistoryViewModel).InitHistory();
            };
        }

        public void Initialize(ModuleConfig moduleConfig)
        {
            //导航数据
            this.treePanel.Init(moduleConfig);
            //收藏数据
            var favViewModel = new FavViewModel();
            var recentViewModel = new HistoryViewModel();
            favViewModel.InitFavPage();
            recentViewModel.InitHistory();
            this.favContainer.DataContext = favViewModel;
            this.recentContainer.DataContext = recentViewModel;
        }

        public void Reinit()
        {
            // BeginInvoke queues the reload on the UI thread, so Reinit returns before the reload
            // runs and can be called from another thread.
            this.Dispatcher.BeginInvoke(new ReinitFavDel(ReinitFavInDel));
        }

        delegate void ReinitFavDel();
        private void ReinitFavInDel()
        {
            (this.favContainer.DataContext as FavViewModel).InitFavPage();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            PageManager.MainTab.AddTab();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            PageManager.ShowFavEditer();
        }

        //收藏为空时收藏按钮
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            PageManager.ShowFavEditer();
        }
    }
}
