/*
 * Hook that builds the copy of a plugin shown when popping out in copy mode.
 */
using System.Windows.Forms;
using Brivalin.Plugin.Imp;
using Brivalin.PowerSplitPanel;

namespace Brivalin.Plugin
{
	public abstract class PopupCopyBase
	{
        public abstract BasePlugin Copy(BasePlugin basePlugin, SplitPanel splitPanel);
	}
}
