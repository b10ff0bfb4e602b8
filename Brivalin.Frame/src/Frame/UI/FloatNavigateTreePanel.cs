/*
 * Builds a Group tree from the module configuration and shows it in a TreeViewEx; each leaf runs
 * PageManager.AddModule with its module id.
 */
using System.Collections.ObjectModel;
using System.Windows.Controls;
using Brivalin.Frame.Module;
using Brivalin.Frame.Page;
using Brivalin.Frame.UI.UserControls;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Module tree of the float navigation: groups and modules of the catalogue; a module opens in a new tab.
    /// </summary>
    public class FloatNavigateTreePanel : UserControl
    {
        private readonly TreeViewEx tree = new TreeViewEx();

        public FloatNavigateTreePanel()
        {
            Content = tree;
        }

        public void Init(ModuleConfig moduleConfig)
        {
            ObservableCollection<Group> groups = new ObservableCollection<Group>();
            foreach (ModuleGroupObject group in moduleConfig.AppModule)
            {
                // Only top-level groups go into the collection. Nested groups and modules are
                // created with their parent, and their return values are not kept here.
                groups.Add(Add(group, null));
            }
            Group.Show(tree, groups);
        }

        private static Group Add(ModuleGroupObject config, Group parent)
        {
            Group group = new Group(config.DisplayName, parent, null);
            foreach (ModuleGroupObject sub in config.Groups)
            {
                Add(sub, group);
            }
            foreach (ModuleObject module in config.Modules)
            {
                // The id is copied into a local, so each leaf's lambda keeps its own module's id.
                string id = module.ID;
                // Leaves carry an open action, while groups pass null.
                new Group(module.DisplayName, group, () => PageManager.AddModule(id, true));
            }
            return group;
        }
    }
}
