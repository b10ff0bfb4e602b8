// Namespaces imported without using a type from them: 002's own files import Skin, GUI.ToolBar, Config
// (and Common.Frame of 001's tree), which resolve through these declarations inside this assembly.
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
