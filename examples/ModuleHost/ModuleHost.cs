// Runs one WinForms module of Brivalin without the WPF shell, so that modules can be tried under Mono: the app's
// config is loaded through the project's own classes and the module named on the command line opens: a view in a plain Form,
// a form module as the window itself.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Brivalin;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.RN.Common.Handler;
using Brivalin.Frame.Handler;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using Brivalin.Plugin;
using Brivalin.Plugin.Imp;
using Brivalin.PowerSplitPanel;

namespace ModuleHost
{
    public static class ModuleHost
    {
        [STAThread]
        public static int Main(string[] args)
        {
            System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.ConsoleTraceListener());
            FileUtil.SetDefaultFolder();
            LocalEnv.LoadFromFile(Constant.LOCALCONFIGFILE);
            SpringHelper.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SpringHelper.DefaultConfig));
            LoginForm.OpenSession(AppDomain.CurrentDomain.BaseDirectory);
            ModuleConfig config = XmlUtil.Deserialize<ModuleConfig>(LocalEnv.SystemEnv.GetEnvironment(Constant.APPMODULESKEY));
            ModuleManager.Initialize(config);
            if (args.Length == 0 || ModuleManager.Get(args[0]) == null)
            {
                Console.WriteLine("Usage: ModuleHost <ModuleID>; modules:");
                config.AppModule.ForEach(g => g.Modules.ForEach(m => Console.WriteLine("  " + m.ID + "\t" + m.ViewName)));
                return 1;
            }
            ThreadPool.QueueUserWorkItem(LoginHandler.InitInThread);
            // The order and quote streams (the trading server pushes reports on the topics it subscribes).
            SpringHelper.GetObject<IRNHandler>("IRNHandler").Start();

            ModuleObject module = ModuleManager.Get(args[0]);
            object o = ModuleManager.CreateModule(module.ID, true);
            Form host = o as Form;
            IPluginNew plugin = o as IPluginNew;
            if (plugin != null)
            {
                // As the shell lays out a page: the view inside a BasePlugin inside a SplitPanel.
                host = new Form { Width = 1000, Height = 700 };
                SplitPanel sp = new SplitPanel { Dock = DockStyle.Fill };
                BasePlugin bp = new BasePlugin(sp);
                ((BasePanel)bp).SetThisPluginTitle(module.ViewName, module.ViewNameCN);
                ((UserControl)plugin).Dock = DockStyle.Fill;
                bp.AddIPlugin(plugin);
                sp.SetControl(bp);
                host.Controls.Add(sp);
                host.Shown += (s, e) => LayoutHandler.StartPluginInThread(plugin);
            }
            if (host == null)
            {
                Console.WriteLine("Module " + module.ID + " could not be created");
                return 2;
            }
            host.Text = module.DisplayName;
            AppFormHandler.Register(host);
            // Not the loop's main form, as in the program (where the main form is another): Mono gives input back to a
            // disabled form on Enabled = true only when it is no ApplicationContext's main form.
            host.FormClosed += (s, e) => Application.ExitThread();
            host.Show();
            Application.Run();
            return 0;
        }
    }
}
