/*
 * Drives login and logout for the frame. A login window is named by a "class,dll" string, created
 * by reflection through ClassUtil and shown modally, and its result comes back through a listener
 * the window calls. After login, Initialize sets up modules, pages and every registered ILoginItem
 * from static configs that callers must set first. Logout runs Clear: save the startup pages,
 * pause, blank the session's environment entries, stop the messaging and reflection managers, then
 * kill the process.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Frame.Module;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;

using MessageBox = System.Windows.MessageBox;

namespace Brivalin.Frame.Login
{
    public class LoginHandler
    {
        /// <summary>
        /// Only this class reads it. If it is unset, CreateLoginWindow logs the failure and returns
        /// null.
        /// </summary>
        public static LoginObject LoginObject { private get; set; }

        public static void ParseLoginObject(string str)
        {
            LoginObject loginObj = new LoginObject();
            // Example: "My.LoginForm,Login.dll" gives ClassName My.LoginForm and DllPath
            // Login.dll. Parts past the second are ignored, and a string with no comma throws
            // IndexOutOfRangeException.
            string[] items = str.Split(new char[] { ',' });
            loginObj.ClassName = items[0];
            loginObj.DllPath = items[1];

            LoginObject = loginObj;
        }

        public static object CreateLoginWindow()
        {
            try
            {
                object obj = ClassUtil.CreateInstance(LoginObject.ClassName, LoginObject.DllPath);
                return obj;
            }
            catch (Exception ex)
            {
                BrivalinConsole.WriteLine(ex);
            }
            return null;
        }

        public static LoginResult ShowLoginWindow(Window mainWindow, params object[] objs)
        {
            object obj = null;
            // A caller can pass a ready login object as the first argument; otherwise one is built
            // from LoginObject.
            if ((objs == null) || (objs.Length == 0))
            {
                obj = CreateLoginWindow();
            }
            else
            {
                obj = objs[0];
            }
            // The object must be a Form that also implements IAddLoginEvent. If creation returned
            // null or the object isn't a Form, the next line throws NullReferenceException.
            Form form = obj as Form;

            form.StartPosition = FormStartPosition.CenterScreen;

            BrivalinLoginEventListenerImpl li = new BrivalinLoginEventListenerImpl(form);
            (obj as IAddLoginEvent).AddBrivalinLoginEventListener(li);

            // The listener records the result the window reports; if the window closes without
            // reporting, the default LoginResult is returned.
            Utils.WinFormUtil.ShowDialogInCenterParent(form, mainWindow);

            return li.LoginResult;
        }

        private static List<ILoginItem> list = new List<ILoginItem>();

        /// <summary>
        /// Null items and items already registered are ignored, so each item runs at most once per
        /// Initialize.
        /// </summary>
        public static void Register(ILoginItem item)
        {
            if (item != null && !list.Contains(item))
            {
                list.Add(item);
            }
        }

        public static void Unregister(ILoginItem item)
        {
            if (item != null && list.Contains(item))
            {
                list.Remove(item);
            }
        }

        public static ModuleConfig ModuleConfig { get; set; }
        public static WorkspaceConfig WorkspaceConfig { get; set; }
        public static string PersionMenu { get; set; }

        /// <summary>
        /// ModuleConfig, WorkspaceConfig and PersionMenu must be set before this. Modules are set
        /// up first, then pages, then login items.
        /// </summary>
        public static void Initialize()
        {
            ModuleManager.Initialize(ModuleConfig);
            ModuleManager.Config = ModuleConfig;

            PageManager.Initialize(WorkspaceConfig, PersionMenu);

            foreach (var item in list)
            {
                // A failing item is logged and the remaining items still run.
                try
                {
                    item.Initialize();
                }
                catch (Exception ex)
                {
                    BrivalinConsole.WriteLine(ex);
                }
            }
        }

        /// <summary>
        /// The object parameter fits thread-start callbacks and is not used. ReflectionManager is
        /// looked up by name through SpringHelper, and a failure is only logged.
        /// </summary>
        public static void InitInThread(Object obj)
        {
            BrivalinConsole.WriteLine("ReflectionManager.Instance.Start(): begin");
            try
            {
                Common.Core.SpringHelper.GetObject<Common.ReflectionManager>("ReflectionManager").Start();
                BrivalinConsole.WriteLine("ReflectionManager.Instance.Start(): end");
            }
            catch (Exception ex)
            {
                BrivalinConsole.WriteLine(ex);
            }
        }

        /// <summary>
        /// ClearWithoutExit sets this to true, and nothing in this class resets it.
        /// </summary>
        public static bool isLogOut = false;
        public static void Clear()
        {
            PageManager.SaveAsStartup();
            // Two-second pause between saving the startup pages and tearing the session down.
            Thread.Sleep(1000 * 2);
            ClearWithoutExit();
            ApplicationExit();
        }

        public static void ClearWithoutExit()
        {
            try
            {
                // Set first, so it stays set even if a later step throws; any exception skips the
                // remaining steps and is only logged.
                isLogOut = true;
                Common.LocalEnv.SystemEnv.PutEnvironment(Common.Constant.APPMODULESKEY, "");
                Common.LocalEnv.SystemEnv.PutEnvironment(Common.Constant.APPWORKSPACESKEY, "");
                Common.LocalEnv.SystemEnv.PutEnvironment("BrivalinUserConfig", "");
                Common.LocalEnv.SystemEnv.PutEnvironment("DefaultUserConfig", "");

                // SID is removed outright, unlike the four entries above, which are blanked.
                Common.LocalEnv.SystemEnv.Environments.Remove("SID");

                MQIII.MQIIIManager.Instance.Stop();
                // Called directly, so the ReflectionManager stop runs on this thread before
                // ClearWithoutExit returns.
                ClearInThread(null);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        public static void ApplicationExit()
        {
            try
            {
                // Kill ends the process at once, without normal shutdown or form-closing events.
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }

        private static void ClearInThread(object obj)
        {
            BrivalinConsole.WriteLine("ReflectionManager.Instance.Stop(): begin");
            try
            {
                Common.Core.SpringHelper.GetObject<Common.ReflectionManager>("ReflectionManager").Stop();
                BrivalinConsole.WriteLine("ReflectionManager.Instance.Stop(): end");

                BrivalinConsole.WriteLine("MQIIIManager.Instance.Stop(): begin");
                BrivalinConsole.WriteLine("MQIIIManager.Instance.Stop(): end");
            }
            catch (Exception ex)
            {
                BrivalinConsole.WriteLine(ex);
            }
        }

    }

    /// <summary>
    /// ShowLoginWindow passes this to the login window, which calls Login to report its outcome.
    /// </summary>
    class BrivalinLoginEventListenerImpl : BrivalinLoginEventListener
    {
        public LoginResult LoginResult { get; private set; }

        private Form form;
        public BrivalinLoginEventListenerImpl(Form f)
        {
            form = f;
        }

        public void Login(LoginResult result)
        {
            // Only the first report while the form is alive counts. The form is disposed after the
            // result is stored, so later calls change nothing.
            if (!form.IsDisposed)
            {
                this.LoginResult = result;
                form.Dispose();
                BrivalinConsole.WriteLine("ShowLoginWindow result: {0}", result);
            }
        }
    }
}
