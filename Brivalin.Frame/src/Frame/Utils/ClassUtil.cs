/*
 * Creates objects from classes in assemblies that are loaded at run time by file path. Assemblies
 * are cached in m_dlls under the path string the caller gives, and objects are built by
 * reflection, including through non-public parameterless constructors. CreateWPFInstance pairs a
 * view model with its view and wraps the view in a Windows Forms host. RunMethod calls a named
 * parameterless method and reuses one instance per class name when the method is marked
 * single-instance. The creating methods log failures and return null or false instead of throwing.
 */
namespace Brivalin.Frame.Utils {
    using Brivalin.Common.Core;
    using Brivalin.Frame.Module;
    using Brivalin.Plugin.Imp;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;

    /// <summary>
    /// 类工具
    /// </summary>
    public class ClassUtil {
        /// <summary>
        /// Dll程序集缓存
        /// </summary>
        private static Dictionary<string, Assembly> m_dlls = new Dictionary<string, Assembly>();
        /// <summary>
        /// 类实例化缓存(单例模式的关键)
        /// </summary>
        private static Dictionary<string, object> classInstance = new Dictionary<string, object>();

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <param name="c">类</param>
        /// <returns>object</returns>
        public static object CreateInstance(ClassBase c) {
            return CreateInstance(c.ClassName, c.DllPath);
        }

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <param name="className">类名</param>
        /// <param name="dllPath">程序集路径</param>
        /// <returns>object</returns>
        public static object CreateInstance(string className, string dllPath) {
            Ticker.start("CreateInstance");
            object work = null;
            try {
                // A load failure inside LoadDll is only logged, so the lookup below then throws
                // KeyNotFoundException, which the catch turns into a null result.
                if (!m_dlls.ContainsKey(dllPath)) {
                    LoadDll(dllPath);
                }
                TimeRecorder.Mark("CreateInstance");
                var asm = m_dlls[dllPath];

                // GetType returns null for an unknown class name, and the null type then makes
                // Activator throw, again ending in a logged null result.
                var type = asm.GetType(className);
                TimeRecorder.Mark("CreateInstance");

                work = GetInstanceByName(type);
                TimeRecorder.Mark("CreateInstance");
            } catch (Exception ex) {
                BrivalinConsole.WriteLine("{0},{1}", className, dllPath);
                BrivalinConsole.WriteLine(ex);
            }
            Ticker.end("CreateInstance");
            return work;
        }

        /// <summary>
        /// 创建实例
        /// </summary>
        /// <param name="className">类名</param>
        /// <param name="dllPath">程序集路径</param>
        /// <returns>object</returns>
        public static object CreateWPFInstance(string className, string dllPath, string id, string param) {
            Ticker.start("CreateWPFInstance");
            object work = null;
            try {
                if (!m_dlls.ContainsKey(dllPath)) {
                    LoadDll(dllPath);
                }
                TimeRecorder.Mark("CreateWPFInstance");
                var asm = m_dlls[dllPath];

                var type = asm.GetType(className);
                // The view type name is the view model name with every 'ViewModel' replaced by
                // 'View', e.g. 'App.ViewModels.OrderViewModel' becomes 'App.Views.OrderView'.
                var type2 = asm.GetType(className.Replace("ViewModel", "View"));

                TimeRecorder.Mark("CreateWPFInstance");
                var userControl = GetInstanceByName(type2) as System.Windows.Controls.UserControl;
                object viewModule = null;

                // An object registered in SpringHelper under id takes precedence over creating a
                // new view model by reflection.
                if (SpringHelper.ContainsObject(id))
                    viewModule = SpringHelper.GetObject(id);
                else
                    viewModule = GetInstanceByName(type);

                // The parameter is passed only when the view model type was found by name, even
                // when the object itself came from SpringHelper.
                if (type != null) {
                    var pluginVM = viewModule as IPluginViewModel;
                    pluginVM.SetParameter(param);
                }

                userControl.DataContext = viewModule;

                // The WPF control is placed in an ElementHost that fills a
                // UserControlWPFElementHost, so the result can sit in Windows Forms containers.
                UserControlWPFElementHost host = new UserControlWPFElementHost();
                ElementHost elementHost = new ElementHost();
                elementHost.Dock = DockStyle.Fill;
                elementHost.Child = userControl as System.Windows.Controls.UserControl;
                elementHost.BackColor = System.Drawing.Color.Transparent;
                elementHost.AutoSize = true;
                host.Controls.Add(elementHost);

                work = host;
                TimeRecorder.Mark("CreateWPFInstance");
            } catch (Exception ex) {
                BrivalinConsole.WriteLine("{0},{1}", className, dllPath);
                BrivalinConsole.WriteLine(ex);
            }
            Ticker.end("CreateInstance");
            return work;
        }

        /// <summary>
        /// 加载Dll
        /// </summary>
        /// <param name="path">路径</param>
        public static void LoadDll(string path) {
            try {
                // Empty paths and paths already cached are skipped, so repeated calls load each
                // path string only once.
                if (!string.IsNullOrEmpty(path) && !m_dlls.ContainsKey(path)) {
                    // A path containing a colon is treated as absolute; any other path is joined
                    // to the application start folder, e.g. 'Plugins\A.dll' becomes StartupPath +
                    // '\Plugins\A.dll', while the cache key stays the original string.
                    var temp = path.Contains(":") ? path : Application.StartupPath + "\\" + path;
                    Assembly asm = Assembly.LoadFrom(temp);
                    m_dlls.Add(path, asm);
                    BrivalinConsole.WriteLine("Load dll: {0}", temp);
                }
            } catch (Exception ex) {
                BrivalinConsole.WriteLine(ex);
            }
        }

        /// <summary>
        /// 创建类实例
        /// </summary>
        /// <param name="type">类型</param>
        /// <returns>实例对象</returns>
        public static object GetInstanceByName(Type type) {
            // Passing true lets Activator use a non-public parameterless constructor; a null type
            // throws ArgumentNullException.
            var result = Activator.CreateInstance(type,true);
            return result;
        }

        /// <summary>
        /// 反射调用方法(单例模式依赖于classinstance)
        /// </summary>
        /// <param name="method">方法</param>
        /// <returns>反射调用方法的结果</returns>
        public static bool RunMethod(MethodBase method) {
            try {
                object instance = null;
                // MethodBase here is the class declared in this file. Single-instance objects are
                // cached by class name only, so two entries with the same class name but different
                // assembly paths share one object.
                if (method.SingleInstance && classInstance.ContainsKey(method.ClassName)) {
                    instance = classInstance[method.ClassName];
                } else {
                    instance = CreateInstance(method);
                    if (method.SingleInstance) {
                        classInstance.Add(method.ClassName, instance);
                    }
                }
                // GetMethod looks up a public method by name and it is invoked with no arguments,
                // so a missing method, an ambiguous name or a method that needs parameters ends in
                // the catch with a false result.
                var methodInfo = instance.GetType().GetMethod(method.Method);
                methodInfo.Invoke(instance, null);
                return true;
            } catch (Exception ex) {
                BrivalinConsole.WriteLine(ex);
            }
            return false;
        }

        /// <summary>
        /// 加载目录下所有Dll
        /// </summary>
        /// <param name="path">目录地址</param>
        public static void LoadAllDll(string path) {
            // The folder is resolved against the application start folder and is not searched
            // recursively.
            string[] files = System.IO.Directory.GetFiles(Application.StartupPath + "\\" + path);
            foreach (string g in files) {
                // The extension check is case-sensitive, so a file ending in '.DLL' is not loaded.
                if (g.EndsWith(".dll")) {
                    LoadDll(g);
                }
            }
        }
    }

    /// <summary>
    /// 类基础配置信息
    /// </summary>
    public class ClassBase {
        /// <summary>
        /// 类名
        /// </summary>
        public string ClassName { get; set; }

        /// <summary>
        /// 程序路径
        /// </summary>
        public string DllPath { get; set; }
    }

    /// <summary>
    /// 方法信息
    /// </summary>
    public class MethodBase : ClassBase {
        /// <summary>
        /// 方法名
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// 是否为单例
        /// </summary>
        public bool SingleInstance { get; set; }
    }
}
