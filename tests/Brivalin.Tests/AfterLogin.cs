using System;
using System.IO;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;

namespace Brivalin.Tests
{
    // The objects of control/Objects.xml as they stand after login: the sign-in's session for the user of
    // Brivalin.exe.config and the base data that ReflectionManager loads; Dispose unloads them as logout does.
    internal sealed class AfterLogin : IDisposable
    {
        private static readonly string AppFolder = AppDomain.CurrentDomain.BaseDirectory;

        public AfterLogin()
        {
            SignIn();
            SpringHelper.GetObject<ReflectionManager>("ReflectionManager").Start();
        }

        // The shipped environment and objects, and the session the sign-in opens for its user.
        public static void SignIn()
        {
            LocalEnv.LoadFromFile(Path.Combine(AppFolder, "Brivalin.exe.config"));
            SpringHelper.Load(Path.Combine(AppFolder, SpringHelper.DefaultConfig));
            LoginForm.OpenSession(AppFolder);
        }

        // The session's module catalogue, as the start hands it to ModuleManager.
        public static ModuleConfig Modules()
        {
            Program.LoadSessionConfigs();
            ModuleConfig config = LoginHandler.ModuleConfig;
            // ClassUtil finds a relative DllPath under the start folder, which is the test host's here.
            config.AppPlugin.ForEach(p => p.DllPath = new Uri(Path.Combine(AppFolder, p.DllPath)).AbsoluteUri);
            ModuleManager.Initialize(config);
            return config;
        }

        public void Dispose()
        {
            SpringHelper.GetObject<ReflectionManager>("ReflectionManager").Stop();
        }
    }
}
