/*
 * Holds static, settable parameters shared across the client: the registered location and its
 * directory, the login permission and special-handling messages, parent and child user lists, a
 * server time offset in ticks and an export application name, plus two read-only role and system
 * names.
 */
using Galvefen.Message;
using Galvefen.Foundation.Utils;
using System.Collections.Generic;

namespace Brivalin.Quariro.Utils.Constants
{
    public class LocalParams
    {
        public static string QUARIRO_LOCATION_PATH = null;     //注册location 目录

        public static string LOCATION_PARAM = null;     //注册Location

        /// <summary>
        /// AuthorisedConstants reads this when it is first built, so it must be set before that.
        /// </summary>
        public static GALVEFENFeedMessage PLUGINS_PARAM = null;    //登录用户权限

        public static GALVEFENFeedMessage SPECIAL_PARAM = null;   //登录特殊处理

        public static readonly string CUST_ROLE_CPTY = "TRADING"; //交易员权限

        public static readonly string ATSPINGO_SYS_LOCATION = "QUARIRO"; // GALVEFEN SYSTEM

        /// <summary>
        /// 当前角色级联父级角色
        /// </summary>
        public static List<string> CURRENT_PARENT_ATSUSER = new List<string>();

        /// <summary>
        /// 当前角色级联子级角色
        /// </summary>
        public static List<string> CURRENT_CHILD_ATSUSER = new List<string>();

        /// <summary>
        /// 服务器时间差
        /// </summary>
        public static long ADD_ServerTimeTicks = 0;
        /// <summary>
        /// 导出应用
        /// </summary>
        public static string ExportApp = "galvefen";


    }
}
