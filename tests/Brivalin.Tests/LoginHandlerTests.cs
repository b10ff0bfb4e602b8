using System;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Frame.Login;
using Xunit;

namespace Brivalin.Tests
{
    // The login dialog and logout without exit (session environment and object config: LocalEnv collection).
    [Collection("LocalEnv")]
    public class LoginHandlerTests
    {
        internal static string TestDll
        {
            get { return new Uri(typeof(LoginHandlerTests).Assembly.Location).AbsoluteUri; }
        }

        // ShowLoginWindow(Window, ...) names a WPF type and cannot be called here: the login form is created
        // from the configured "class,dll" and reports through the listener as ShowLoginWindow wires it.
        [Fact]
        public void ConfiguredLoginFormIsCreatedFromClassAndDll()
        {
            LoginHandler.ParseLoginObject(typeof(TestLoginForm).FullName + "," + TestDll);
            Assert.IsType<TestLoginForm>(LoginHandler.CreateLoginWindow());

            LoginHandler.ParseLoginObject("Brivalin.Tests.NoLoginForm," + TestDll);
            Assert.Null(LoginHandler.CreateLoginWindow());
        }

        [Fact]
        public void LoginObjectNeedsClassAndDll()
        {
            Assert.Throws<IndexOutOfRangeException>(() => LoginHandler.ParseLoginObject("Ns.LoginForm"));
        }

        [Fact]
        public void ClearWithoutExitBlanksTheSessionConfigs()
        {
            LocalEnv.SystemEnv.PutEnvironment(Constant.APPMODULESKEY, "<AppModules/>");
            LocalEnv.SystemEnv.PutEnvironment("BrivalinUserConfig", "zip");
            LocalEnv.SystemEnv.PutEnvironment("SID", "42");

            LoginHandler.ClearWithoutExit();

            Assert.True(LoginHandler.isLogOut);
            Assert.Equal("", LocalEnv.SystemEnv.GetEnvironment(Constant.APPMODULESKEY));
            Assert.Equal("", LocalEnv.SystemEnv.GetEnvironment("BrivalinUserConfig"));
            Assert.False(LocalEnv.SystemEnv.IsSetEnvironment("SID"));
        }
    }

    // A login form as a login DLL provides it.
    internal class TestLoginForm : Form, IAddLoginEvent
    {
        public void AddBrivalinLoginEventListener(BrivalinLoginEventListener listener)
        {
        }
    }
}
