/*
 * Gives UI code one place for logging and two modal dialogs. LogHelper sends every message to a
 * single logger named after this assembly. UIHelper either shows a form listing the groups and
 * users that use an item, or opens an entry form and returns the text typed into it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Brivalin.Common.UI.Utils
{
    public class LogHelper
    {

        /// <summary>
        /// Set once, when the class is first used, so all three methods write to the same named
        /// logger.
        /// </summary>
        private static String logName = typeof(LogHelper).Assembly.GetName(true).Name;

        public static void Error(Exception ex)
        {
            Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetLogger(logName).Error(ex);
        }

        public static void Error(string msg)
        {
            Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetLogger(logName).Error(msg);
        }

        public static void Info(string message, string moduleName)
        {
            // The placeholders are out of argument order: {0} is the time, {2,-25} left-aligns the
            // module name in 25 characters, and the message {1} comes last.
            string text = string.Format("{0}\tModuleName:{2,-25}Info\t{1}", DateTime.Now, message, moduleName);
            Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetLogger(logName).Info(text);
        }
    }

    public class UIHelper
    {
        public static void UsedByFromShow(IList<Galvefen.Model.GALVEFENGroup> groups, IList<Galvefen.Model.GALVEFENUser> users)
        {
            // The form opens when either list is non-null and non-empty; if both are null or
            // empty, an informational message box is shown instead.
            bool mark = false;
            if (groups != null && groups.Count > 0)
            {
                mark = true;
            }

            if (users != null && users.Count > 0)
            {
                mark = true;
            }

            if (mark)
            { 
                var form = new Brivalin.Common.UI.ComControl.UsedByForm(groups, users);
                form.ShowDialog();
            }
            else
            {
                Quariro.Utils.UI.Dialog.MsgBox.InfoMsgBox("Warning", new string[]{ "No items found", "未被使用" }, MessageBoxButtons.OK);
            }
        }

        public static string AddItemFromShow()
        {
            var form = new Brivalin.Common.UI.ComControl.AddItemForm();
            form.ShowDialog();
            // Read after ShowDialog returns without checking the dialog result, so the caller gets
            // whatever text the form holds, whichever way it was closed.
            return form.ItemText;
        }
    }
}
