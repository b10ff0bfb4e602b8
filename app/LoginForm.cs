/*
 * Shows a small fixed login window and compares the typed user and password with
 * LocalEnv.UserInfo, which already holds the one configured user. On a match it calls OpenSession
 * to fill LocalEnv.SystemEnv, UserInfo and LocalParams from the files in the application's control
 * folder. It then reports success to the listener that the login framework registered. The
 * listener hears one result only: Report clears it, so the Cancel raised when the form later
 * closes is dropped after a success.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Brivalin.Common;
using Brivalin.Frame.Login;
using Brivalin.Frame.Utils;
using Brivalin.Quariro.Utils.Constants;
using Galvefen.Message;

namespace Brivalin
{
    /// <summary>
    /// The login dialog of BrivalinLite.exe (LoginHandler.ParseLoginObject("Brivalin.LoginForm,BrivalinLite.exe")). No sign-in
    /// service is rebuilt: the form accepts the user of Brivalin.exe.config and opens the session from its values and the control/ files.
    /// </summary>
    public class LoginForm : Form, IAddLoginEvent
    {
        private readonly TextBox user = new TextBox { Left = 100, Top = 20, Width = 180 };
        private readonly TextBox password = new TextBox { Left = 100, Top = 52, Width = 180, UseSystemPasswordChar = true };
        private readonly Label message = new Label { Left = 20, Top = 84, Width = 260 };
        /// <summary>
        /// Set through AddBrivalinLoginEventListener; null again once a result has been reported.
        /// </summary>
        private BrivalinLoginEventListener listener;

        public LoginForm()
        {
            Text = "Brivalin";
            ClientSize = new System.Drawing.Size(300, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // DialogResult.None keeps the form open after a click, so a failed check only shows a
            // message.
            Button ok = new Button { Text = "Login", Left = 100, Top = 110, DialogResult = DialogResult.None };
            Button cancel = new Button { Text = "Cancel", Left = 190, Top = 110 };
            ok.Click += (s, e) => Login();
            cancel.Click += (s, e) => Close();
            Controls.AddRange(new Control[] { new Label { Text = "User", Left = 20, Top = 23, Width = 70 }, user,
                new Label { Text = "Password", Left = 20, Top = 55, Width = 70 }, password, message, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Prefilled with the only user name the form accepts.
            user.Text = LocalEnv.UserInfo.UserName;
            // Closing the window in any way, Cancel included, reports Cancel. After a success this
            // does nothing, because the listener is already cleared.
            FormClosed += (s, e) => Report(LoginResult.Cancel);
        }

        public void AddBrivalinLoginEventListener(BrivalinLoginEventListener listener)
        {
            this.listener = listener;
        }

        private void Login()
        {
            // A null stored password is compared as an empty string, so an empty box matches it.
            // Both comparisons are exact and case-sensitive.
            if (user.Text != LocalEnv.UserInfo.UserName || password.Text != (LocalEnv.UserInfo.Password ?? ""))
            {
                message.Text = "Unknown user or wrong password";
                return;
            }
            // The session is opened before Report, so the environment is already filled when the
            // listener hears of success.
            OpenSession(AppDomain.CurrentDomain.BaseDirectory);
            Report(LoginResult.Sucess);
        }

        private void Report(LoginResult result)
        {
            // Taking and clearing the listener before calling it makes each result reach it at
            // most once.
            BrivalinLoginEventListener l = listener;
            listener = null;
            if (l != null)
            {
                l.Login(result);
            }
        }

        // The session values a sign-in service would send: the module and workspace catalogues, the user's saved
        // settings (as WebService.SaveUserConfig left them), the default settings (zipped), a session id, the user's
        // group type, branch and account type (from Brivalin.exe.config) and the user's rights (control/AccessModules.xml).
        public static void OpenSession(string appFolder)
        {
            string control = Path.Combine(appFolder, "control");
            SystemEnv env = LocalEnv.SystemEnv;
            env.PutEnvironment(Constant.APPMODULESKEY, FileUtil.ReadFile(Path.Combine(control, "AppModules.xml")));
            env.PutEnvironment(Constant.APPWORKSPACESKEY, FileUtil.ReadFile(Path.Combine(control, "AppWorkspaces.xml")));
            // The saved-settings file is picked by user name. For example, user demo reads
            // control/UserConfig.demo.txt.
            env.PutEnvironment("BrivalinUserConfig", FileUtil.ReadFile(Path.Combine(control, "UserConfig." + LocalEnv.UserInfo.UserName + ".txt")));
            // Only the default settings are zipped to Base64; the other files are stored as read.
            env.PutEnvironment("DefaultUserConfig", ZipUtil.ZipToBase64(FileUtil.ReadFile(Path.Combine(control, "UserConfig.xml"))));
            // A new id for every session opened; format N gives 32 hex digits with no hyphens. It
            // is stored both in the environment and on the user.
            string sid = Guid.NewGuid().ToString("N");
            env.PutEnvironment("SID", sid);
            LocalEnv.UserInfo.SessionId = sid;
            // These values are read from SystemEnv as it already stands, not from the control
            // files.
            LocalParams.LOCATION_PARAM = env.GetEnvironment("Location");
            LocalEnv.UserInfo.GALVEFENGroupType = env.GetEnvironment("GALVEFENGroupType");
            LocalEnv.UserInfo.BranchName = env.GetEnvironment("BranchName");
            LocalEnv.UserInfo.AccountType = env.GetEnvironment("AccountType");
            GALVEFENFeedMessage rights = new GALVEFENFeedMessage();
            // The rights file is parsed into a feed message, and that object itself becomes
            // PLUGINS_PARAM.
            rights.FromXml(FileUtil.ReadFile(Path.Combine(control, "AccessModules.xml")));
            LocalParams.PLUGINS_PARAM = rights;
        }
    }
}
