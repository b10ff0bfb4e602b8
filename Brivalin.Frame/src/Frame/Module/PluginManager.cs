/*
 * Registry of plugin descriptions keyed by ID, plus the factory that turns an ID into an object.
 * Initialize keeps the first plugin for each ID and logs later duplicates. CreatePlugin chooses
 * how to build the instance from the class name and the object container, and returns null on any
 * failure. ModuleManager checks this registry when loading modules, so it must be filled first.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Frame;
using Brivalin.Frame.Handler;
using Brivalin.Frame.Skin;
using Brivalin.Frame.Utils;
using Brivalin.Plugin;
using System.Windows.Forms;
using Brivalin.PowerSplitPanel;
using Brivalin.Plugin.Imp;

namespace Brivalin.Frame.Module
{
    public class PluginManager
    {
        private static Dictionary<string, PluginObject> idToPlugin = new Dictionary<string, PluginObject>();

        public static void Initialize(List<PluginObject> list)
        {
            foreach (PluginObject plugin in list)
            {
                if (idToPlugin.ContainsKey(plugin.ID))
                {
                    BrivalinConsole.WriteLine("Plugin ID exist: {0}", plugin.ID);
                }
                else
                {
                    idToPlugin.Add(plugin.ID, plugin);
                }
            }
        }

        public static void Clear()
        {
            idToPlugin.Clear();
        }

        public static PluginObject Get(string id)
        {
            if (idToPlugin.ContainsKey(id))
            {
                return idToPlugin[id];
            }
            return null;
        }

        public static object CreatePlugin(string id, string Params = "")
        {
            PluginObject plugin = Get(id);
            if (plugin != null)
            {
                try
                {
                    // Class names ending in "ViewModel" take the WPF path, the only path that
                    // receives the ID and Params. Otherwise an object registered under the same ID
                    // in the Spring container is preferred over loading ClassName from DllPath.
                    if(plugin.ClassName.EndsWith("ViewModel"))
                    {
                        return ClassUtil.CreateWPFInstance(plugin.ClassName, plugin.DllPath, id, Params);
                    }
                    else
                    {
                        if (SpringHelper.ContainsObject(id))
                        {
                            return SpringHelper.GetObject(id);
                        }
                        else
                        {
                            return ClassUtil.CreateInstance(plugin.ClassName, plugin.DllPath);
                        }
                    }
                }
                catch (Exception e)
                {
                    BrivalinConsole.WriteLine(e);
                    return null;
                }
                
            }
            return null;
        }

        /// <summary>
        /// Instantiates every registered plugin once inside a Form that is never shown, wrapping
        /// each plugin in a BasePlugin on one SplitPanel. A failing plugin is logged and the loop
        /// continues. The single object parameter fits the WaitCallback shape.
        /// </summary>
        public static void InstanceAllPlugin(object nothing)
        {
            Form form = new Form();
            SplitPanel sp = new SplitPanel();
            form.Controls.Add(sp);
            foreach (string key in idToPlugin.Keys)
            {
                object o = CreatePlugin(key);
                try
                {
                    BasePlugin plugin = new BasePlugin(sp);
                    plugin.AddIPlugin(o as IPluginNew);
                    sp.SetControl(plugin);
                }
                catch (Exception e)
                {
                    BrivalinConsole.Write(e);
                }
            }
            // Blocks the calling thread for ten seconds before the panel and the form are
            // disposed.
            Thread.Sleep(10000);
            sp.Dispose();
            form.Dispose();
        }
    }
}
