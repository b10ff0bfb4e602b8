/*
 * Keeps the registry of configured modules, each binding an ID to a registered plugin plus
 * optional XML parameters, and tracks which live instance came from which module. Initialize
 * registers plugins first and then the modules, because a module is kept only if its plugin is
 * already registered. CreateModule builds an instance through PluginManager and records it, and a
 * Disposed handler drops that record when the control is disposed. Clear empties both module
 * tables and the plugin registry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Brivalin.Common;
using Brivalin.Common.Frame;
using Brivalin.Frame.Config;
using Brivalin.Frame.Handler;
using Brivalin.Common.Core;
using Brivalin.PowerSplitPanel;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.Frame.Utils;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Brivalin.Frame.Module
{
    public class ModuleManager
    {
        private static Dictionary<string, ModuleObject> idToModule = new Dictionary<string, ModuleObject>();
        private static Dictionary<object, ModuleObject> instanceToModule = new Dictionary<object, ModuleObject>();
        public static ModuleConfig Config { get; set; }

        public static void Initialize(ModuleConfig Config)
        {
            try
            {
                PluginManager.Initialize(Config.AppPlugin);
                InitModule(Config.AppModule);
            }
            catch (Exception e)
            {
                Config = new ModuleConfig();
                LogHelper.Error(e);
            }
        }

        /// <summary>
        /// Flattens the group tree breadth-first. The queue starts with the top-level groups; each
        /// dequeued group appends its subgroups to the end and its modules to the list. A module
        /// whose ID is already taken is logged and skipped, so the first occurrence wins.
        /// </summary>
        private static void InitModule(List<ModuleGroupObject> list)
        {
            List<ModuleObject> l_mod = new List<ModuleObject>();
            List<ModuleGroupObject> l_grp = new List<ModuleGroupObject>();
            l_grp.AddRange(list);
            while (l_grp.Count > 0)
            {
                ModuleGroupObject grp = l_grp[0];
                l_grp.RemoveAt(0);
                l_grp.AddRange(grp.Groups);
                l_mod.AddRange(grp.Modules);
            }
            foreach (ModuleObject mod in l_mod)
            {
                if (idToModule.ContainsKey(mod.ID))
                {
                    BrivalinConsole.WriteLine("Module ID exist: {0}", mod.ID);
                }
                else
                {
                    // A module whose plugin is not registered is dropped, so Get later returns
                    // null for its ID.
                    if (PluginManager.Get(mod.PluginID) == null)
                    {
                        BrivalinConsole.WriteLine("No such plugin:  {0}(module: {1})", mod.PluginID, mod.ID);
                    }
                    else
                    {
                        idToModule.Add(mod.ID, mod);
                    }
                }
            }
        }

        public static void Clear()
        {
            PluginManager.Clear();
            Config = null;
            idToModule.Clear();
            instanceToModule.Clear();
        }

        public static ModuleObject Get(string id)
        {
            if (idToModule.ContainsKey(id))
            {
                return idToModule[id];
            }
            return null;
        }
        public static ModuleObject GetByInstance(object obj)
        {
            if (instanceToModule.ContainsKey(obj))
            {
                return instanceToModule[obj];
            }
            return null;
        }
        public static object CreateModule(string id, bool setParam)
        {
            ModuleObject mod = Get(id);

            if (mod != null)
            {
                // The inner XML of the parameters is passed to the plugin factory. When setParam
                // is set and the instance implements IPluginNew, the same XML is also assigned as
                // its Parameter.
                object o = PluginManager.CreatePlugin(mod.PluginID, mod.Params != null ? mod.Params.InnerXml : "");
                try
                {
                    if (setParam && mod.Params != null)
                    {
                        IPluginNew p = o as IPluginNew;
                        if (p != null)
                        {
                            p.Parameter = mod.Params.InnerXml;
                        }
                    }
                    // A null instance, as returned when plugin creation failed, makes
                    // Dictionary.Add throw; the catch logs it and returns null. Adding an instance
                    // that is already recorded also throws.
                    instanceToModule.Add(o, mod);
                    (o as System.Windows.Forms.Control).Disposed += ModuleManager_Disposed;

                    return o;
                }
                catch (Exception e)
                {
                    BrivalinConsole.WriteLine(e);
                    return null;
                }
                
            }
            else
            {
                return null;
            }
        }

        private static void ModuleManager_Disposed(object sender, EventArgs e)
        {
            DestroyModule(sender);
        }

        public static void DestroyModule(object obj)
        {
            if (instanceToModule.ContainsKey(obj))
            {
                instanceToModule.Remove(obj);
            }
        }
    }
}
