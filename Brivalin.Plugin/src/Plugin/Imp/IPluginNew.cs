using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivalin.Plugin.Imp
{
    /// <summary>
    /// The module contract (as Brivalin.Frame's UserControlWPFElementHost implements it); the pop-out window and its handlers,
    /// and the WPF view model parameter hook, follow below.
    /// </summary>
    public interface IPluginNew
    {
        string Parameter { get; set; }
        bool ToolbarVisible { get; set; }
        bool TitleVisible { get; set; }
        BasePlugin BasePlugin { get; set; }
        void Start();
        void Stop();
        bool IsStarted();
        void Pause(bool bFlag);
        void SetToolbarColor(Color start, Color end);
        void ShowMenu(Point screenLocation);
    }

    public interface IPluginViewModel
    {
        void SetParameter(string param);
    }

    public interface IPluginWindow
    {
        string WindowTitle { get; set; }
        void AddControl(Control control);
        void ShowWindow();
        void CloseWindow();
    }

    public static class IPluginWindowHandler
    {
        // The window type BasePlugin pops plugins out into; the shell may set its own.
        public static Type IPluginWindowType { get; set; } = typeof(PluginWindow);
    }

    public interface IPluginReturn
    {
        bool CanReturn { get; }
        void PluginReturn(BasePlugin plugin);
    }

    public static class IPluginReturnHandler
    {
        // When set, popped-out plugins go back through it instead of to their former split panel.
        public static IPluginReturn IPluginReturn { get; set; }
    }
}
