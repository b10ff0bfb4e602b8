/*
 * Loads every plugin in ReflectionPlugins at the same time on pool threads, and Start blocks until
 * each has signalled that it is done. Stop then unloads them in list order and empties the list.
 */
using Galvefen.Foundation.Utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Brivalin.Common {

    public class ReflectionManager {

        /// <summary>
        /// One event per plugin index. load sets it whether Load succeeds or throws, so WaitAll is
        /// not left waiting on a failed plugin.
        /// </summary>
        private AutoResetEvent[] watchers = null;

        public List<IReflectionPlugin> ReflectionPlugins { get; set; }

        public void Start() {
            if (ReflectionPlugins != null) {
                watchers = new AutoResetEvent[ReflectionPlugins.Count];
                for (int i = 0; i < ReflectionPlugins.Count; i++) {
                    watchers[i] = new AutoResetEvent(false);
                    ThreadPoolHelper.QueueUserWorkItem(load, i);
                }
                WaitHandle[] waitHandle = watchers;
                // The length check skips WaitAll for an empty list, because WaitAll rejects an
                // empty array.
                if (waitHandle.Length > 0) {
                    WaitHandle.WaitAll(waitHandle);
                }
            }
        }

        private void load(object o) {
            // The plugin's index arrives as the work-item state and selects both the plugin and
            // its event.
            int index = (int)o;
            try {
                Stopwatch sw = Stopwatch.StartNew();
                sw.Start();
                ReflectionPlugins[index].Load();
                sw.Stop();
                String fullName = ReflectionPlugins[index].GetType().FullName;
                LogHelper.Info(string.Format("{0} {2}  Load :{1}s,[{3}]", fullName, sw.Elapsed.TotalSeconds, index, ReflectionPlugins[index].TestName));
                // The event is set before LoadProcess is raised, so Start can return while a
                // handler is still running; LoadProcess gets 1 only when Load succeeds.
                watchers[index].Set();
                if (LoadProcess != null) {
                    LoadProcess.Invoke(1);
                }
            } catch (Exception ex) {
                Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex, ex);
                watchers[index].Set();
            }
        }

        public event LoadProcessDel LoadProcess;

        public void Stop() {
            if (ReflectionPlugins == null) {
                return;
            }
            foreach (IReflectionPlugin item in ReflectionPlugins) {
                try {
                    item.UnLoad();
                } catch (Exception ex) {
                    Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex, ex);
                }
            }
            // Clearing after unload makes a second Stop do nothing, and a later Start then loads
            // no plugins.
            ReflectionPlugins.Clear();
        }
    }
}
