/*
 * Loads and unloads the items in BaseDatas in list order, logging each item's exception and moving
 * on to the next; Load also logs how long each item took.
 */
using Brivalin.Common.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Brivalin.Common {

    public class ReflectionPlugin : IReflectionPlugin {

        /// <summary>
        /// 反射测试名字备注
        /// </summary>
        public string TestName { get; set; }

        /// <summary>
        /// A null or empty list makes both Load and UnLoad do nothing.
        /// </summary>
        public List<IBaseData> BaseDatas { get; set; }

        public void Load() {
            Stopwatch sw = Stopwatch.StartNew();
            sw.Start();
            if (BaseDatas != null && BaseDatas.Count > 0) {
                foreach (var item in BaseDatas) {
                    try {
                        item.Load();
                    } catch (Exception ex) {
                        LogHelper.Error(ex);
                    }
                    LogHelper.Info(string.Format("Load {0}.Load {1}", item.GetType().Name, sw.Elapsed.TotalSeconds));
                    // Reset then Start makes each logged time cover a single item, failed items
                    // included.
                    sw.Reset();
                    sw.Start();
                }
            }
        }

        public void UnLoad() {
            if (BaseDatas != null && BaseDatas.Count > 0) {
                foreach (var item in BaseDatas) {
                    try {
                        item.UnLoad();
                    } catch (Exception ex) {
                        LogHelper.Error(ex);
                    }
                }
            }
        }
    }
}
