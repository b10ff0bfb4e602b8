using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.PG.BaseData;
using Brivalin.Common.Permission;
using Brivalin.Common.SysLock;
using Brivalin.Frame.Handler;
using Brivalin.Frame.Imp;
using Brivalin.Quariro.Utils.Handlers;
using Xunit;

namespace Brivalin.Tests
{
    // The session that the sign-in opens with the shipped config, as the start uses it.
    [Collection("LocalEnv")]
    public class SessionTests
    {
        // The user's group gives the deal strategies and the rights feed answers the permission checks (the group
        // type and branch give the announcement topics: AnnouncementCacheTests).
        [Fact]
        public void SessionValuesReachBaseDataAndRights()
        {
            AfterLogin.SignIn();
            SpringHelper.GetObject<IBaseData>("IDealstategy").Load();
            Assert.Equal(2, SpringHelper.GetObject<IDealstategy>("IDealstategy").GetDealstrategy().Count);

            AuthorisedConstants.UnInstance();
            IModuleActionPermission rights = new FPPModuleActionPermission();
            Assert.True(rights.IsActionAuthorised("AlgoTradingForm", "Cancel"));
            Assert.False(rights.IsActionAuthorised("OrderForm", "Cancel"));
        }

        // The idle lock that the start wires: its Exit logs out through the main form.
        [Fact]
        public void IdleLockExitLogsOut()
        {
            AfterLogin.SignIn();
            MainForm main = new MainForm();
            Assert.True(MainFormHandler.Register(main));
            Program.StartIdleLock();
            SysLockCheck.Lock();
            Application.OpenForms.OfType<SysLockForm>().Single().Controls.OfType<Button>().Single(b => b.Text == "Exit").PerformClick();
            Assert.False(SysLockCheck.IsLocked);
            Assert.Equal(1, main.Logouts);
        }

        private class MainForm : IMainForm
        {
            public int Logouts;
            public void AutoLogout() { Logouts++; }
            public void AddModule(string id) { }
            public void AddModule2(string id) { }
            public void AddModule(string id, bool isNewTap) { }
            public void OpenWorkspace(string key) { }
            public void ShowToolTip(string msg, string title, Point point) { }
            public void ShowToolTipForever(string msg, string title, Point point) { }
            public void ClearToolTip() { }
            public void SetStatus(string msg) { }
            public void ResetWorkspace() { }
        }
    }
}
