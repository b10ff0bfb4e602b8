using System;
using System.IO;
using Brivalin.Common;
using Brivalin.Common.Core;

namespace Brivalin.Tests
{
    // The objects of control/Objects.xml as they stand after login: the sign-in's session for the user of
    // Brivalin.exe.config and the base data that ReflectionManager loads; Dispose unloads them as logout does.
    internal sealed class AfterLogin : IDisposable
    {
        private static readonly string AppFolder = AppDomain.CurrentDomain.BaseDirectory;

        public AfterLogin()
        {
            LocalEnv.LoadFromFile(Path.Combine(AppFolder, "Brivalin.exe.config"));
            LoginForm.OpenSession(AppFolder);
            SpringHelper.Load(Path.Combine(AppFolder, SpringHelper.DefaultConfig));
            SpringHelper.GetObject<ReflectionManager>("ReflectionManager").Start();
        }

        public void Dispose()
        {
            SpringHelper.GetObject<ReflectionManager>("ReflectionManager").Stop();
        }
    }
}
