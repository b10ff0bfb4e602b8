/*
 * Collects shared string constants: a local config file path, configuration keys, language codes,
 * a user workspace folder and file name, a client id prefix and Y/N flag values.
 */
using System;
using System.Windows.Forms;

namespace Brivalin.Common
{
    public class Constant
    {
        public Constant()
        {
        }
        /// <summary>
        /// These are public static fields, not const or readonly, so any assignment at runtime
        /// changes the value seen by every reader.
        /// </summary>
        public static String LOCALCONFIGFILE = @"./Brivalin.exe.config";
        public static String LANGUAGEKEY = "Language";
        public static String LANGUAGEEN = "EN";
        public static String LANGUAGECN = "CN";
        public static String APPTOOLBARKKEY = "AppToolbar";//菜单工具按钮
        public static String APPWORKSPACESKEY = "AppWorkspaces";
        public static String APPMODULESKEY = "AppModules";
        public static String MYWORKSPACESKEY = "MyWorkspaces";
        public static String MYCONFIGPATH = "./user/";
        public static String MYCONFIGFILE = "MyWorkspaces.xml";
        public static String CLIENTID_PREFIX = "usercontrol";
        public static String ISUCKEY = "ISUC";
        public static String ISCAKEY = "ISCA";
        public static String VERSION = "BrivalinVersion";
        public static string ISBRANCH_N = "N";
        public static string ISBRANCH_Y = "Y";
        public static string SERVER_TRADE_TYPE = "ServerTradeType";
    }
}
