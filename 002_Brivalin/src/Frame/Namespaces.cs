// Namespaces 002's files import without using a type from them (Skin, GUI.ToolBar, Config; Common.Frame
// in 001's tree); declaring them here lets those using directives resolve inside this assembly.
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
