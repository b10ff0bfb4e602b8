using System;
using System.IO;
using System.Threading;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.SysLock;
using Brivalin.RN.Common.Handler;
using Brivalin.Frame;
using Brivalin.Frame.Handler;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using Brivalin.MQ;
using Brivalin.Quariro.Utils.Alert;

namespace Brivalin
{
    /// <summary>
    /// The start of BrivalinLite.exe, in this order: environment, objects, login, configs, main window,
    /// headless main form, idle lock, modules and pages, base data, message queue, alerts.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            FileUtil.SetDefaultFolder();
            LocalEnv.LoadFromFile(Constant.LOCALCONFIGFILE);
            LocalEnv.LoadProxyFromFile(Constant.LOCALCONFIGFILE);
            SpringHelper.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SpringHelper.DefaultConfig));

            System.Windows.Application app = new System.Windows.Application();

            LoginHandler.ParseLoginObject("Brivalin.LoginForm,BrivalinLite.exe");
            if (LoginHandler.ShowLoginWindow(null) != LoginResult.Sucess)
            {
                return;
            }
            LoadSessionConfigs();

            Window1 window = new Window1();
            window.Show();
            InvisibleForm invisible = new InvisibleForm();
            MainFormHandler.Register(invisible);
            AppFormHandler.Register(invisible);
            StartIdleLock();

            LoginHandler.Initialize();
            ThreadPool.QueueUserWorkItem(LoginHandler.InitInThread);
            // The order and quote streams (the trading server pushes reports on the topics it subscribes).
            SpringHelper.GetObject<IRNHandler>("IRNHandler").Start();
            MQManager.GetInstance();
            AlertHandler alerts = AlertHandler.Instance;

            app.Run(window);
        }

        // The module catalogue, the navigation tree and the user's settings of the session opened at login.
        public static void LoadSessionConfigs()
        {
            LoginHandler.ModuleConfig = XmlUtil.Deserialize<ModuleConfig>(LocalEnv.SystemEnv.GetEnvironment(Constant.APPMODULESKEY));
            LoginHandler.WorkspaceConfig = XmlUtil.Deserialize<WorkspaceConfig>(LocalEnv.SystemEnv.GetEnvironment(Constant.APPWORKSPACESKEY));
            LoginHandler.PersionMenu = LocalEnv.SystemEnv.GetEnvironment("BrivalinUserConfig");
        }

        // The idle lock of the session: it unlocks with the login password, and its Exit logs out as the main form does.
        public static void StartIdleLock()
        {
            SysLockCheck.LoginUser = LocalEnv.UserInfo.UserName;
            SysLockCheck.LoginPwd = LocalEnv.UserInfo.Password;
            SysLockCheck.SysetmExit += reason => MainFormHandler.GetMainForm().AutoLogout();
            SysLockCheck.Start();
        }
    }
}
