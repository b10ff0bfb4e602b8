using System.Collections.Generic;

namespace Brivalin.Frame.Controller
{
    /// <summary>
    /// Registry of the shell's named handlers (the main window registers "LanguageHandler").
    /// </summary>
    public class HandlerController
    {
        private static readonly Dictionary<string, object> handlers = new Dictionary<string, object>();

        public static void Registor(string name, object handler)
        {
            lock (handlers)
            {
                handlers[name] = handler;
            }
        }
    }
}
