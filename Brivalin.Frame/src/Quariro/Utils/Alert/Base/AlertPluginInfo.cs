/*
 * Keeps one topic string and the distinct plugins registered for it. Adding ignores a plugin
 * already in the list, and removing reports whether the list is now empty, which TopicManager uses
 * to drop and unsubscribe the topic.
 */
using Brivalin.Quariro.Utils.Alert.Interface;
using Brivalin.Quariro.Utils.Constants;
using System.Collections.Generic;

namespace Brivalin.Quariro.Utils.Alert.Base
{
    internal class AlertPluginInfo
    {
        public string Topic = "";
		private List<IAlertPlugin> IAlertPlugins = new List<IAlertPlugin>();

		public void AddIAlertPlugins(IAlertPlugin plugin)
        {
            if (IAlertPlugins.IndexOf(plugin) < 0)
            {
                IAlertPlugins.Add(plugin);
            }
        }

        public bool RemoveIAlertPlugins(IAlertPlugin plugin)
        {
            if (IAlertPlugins.IndexOf(plugin) >= 0)
            {
                IAlertPlugins.Remove(plugin);
            }
            // Also true when the plugin was absent and the list was already empty.
            return IAlertPlugins.Count > 0 ? false : true;
        }

        public List<IAlertPlugin> GetIAlertPlugins()
        {
            return IAlertPlugins;
        }

    }
}
