using System;
using System.IO;
using System.Text;
using Brivalin.Common;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// Keeps the user's settings (base64 zipped UserConfig XML) between sessions, where the next login of
    /// the user reads it: the session environment ("BrivalinUserConfig") and ./control/UserConfig.(user).txt.
    /// </summary>
    public class WebService
    {
        private static string UserConfigFile(string userName)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "control", "UserConfig." + userName + ".txt");
        }

        public static void SaveUserConfig(string zip64)
        {
            LocalEnv.SystemEnv.PutEnvironment("BrivalinUserConfig", zip64);
            string file = UserConfigFile(LocalEnv.UserInfo.UserName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, zip64, Encoding.ASCII);
        }
    }
}
