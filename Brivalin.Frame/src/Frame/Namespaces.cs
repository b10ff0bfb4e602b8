// Namespaces imported without using a type from them: Brivalin.Frame's own files import Skin, GUI.ToolBar, Config
// (and Common.Frame of Brivalin.Common's tree), which resolve through these declarations inside this assembly.
namespace Brivalin.Frame.Skin
{
}

namespace Brivalin.Frame.GUI.ToolBar
{
}

namespace Brivalin.Frame.Config
{
}

namespace Brivalin.Common.Frame
{
}
