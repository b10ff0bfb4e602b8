/*
 * Static helpers that name five status bar columns by position and pass the given string to Set
 * with the matching StatusBarContentType: first Server, second Account, third Status, fourth Time,
 * fifth Connection. Callers pick a column by its position, while Set receives the content type.
 */
using Brivalin.Common;
using Brivalin.Common.EventHub;
using Brivalin.Frame.UI;
using System.Windows;

namespace Brivalin.Frame.UI
{
    public class StatusBar
    {
        public static void SetFirstColumn(string str)
        {
            Set(StatusBarContentType.Server, str);
        }
        public static void SetSecondColumn(string str)
        {
            Set(StatusBarContentType.Account, str);
        }
        public static void SetThirdColumn(string str)
        {
            Set(StatusBarContentType.Status, str);
        }
        public static void SetFourthColumn(string str)
        {
            Set(StatusBarContentType.Time, str);
        }
        public static void SetFifthColumn(string str)
        {
            Set(StatusBarContentType.Connection, str);
        }

        private static void Set(StatusBarContentType statusBarContentType, string str)
        {
           
        }
    }
}
