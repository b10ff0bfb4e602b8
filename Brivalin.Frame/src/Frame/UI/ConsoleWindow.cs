using System;
using System.Windows;
using System.Windows.Controls;
using Brivalin.Frame.Tools;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Log window of the right menu: shows the console page being written and follows CustomConsole.
    /// </summary>
    public class ConsoleWindow : Window, IConsole
    {
        private readonly TextBox box = new TextBox();

        public ConsoleWindow()
        {
            Title = "Logger";
            Width = 800;
            Height = 500;
            box.IsReadOnly = true;
            box.FontFamily = new System.Windows.Media.FontFamily("Consolas");
            box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
            box.HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            box.Text = CustomConsole.Instance.UnzipContent;
            Content = box;
            Closed += (s, e) => CustomConsole.Instance.IConsole = null;
        }

        public void Write(object value)
        {
            Dispatcher.BeginInvoke((Action)(() =>
            {
                box.AppendText(Convert.ToString(value));
                box.ScrollToEnd();
            }));
        }

        public void WriteLine(object value)
        {
            Write(value + "\n");
        }

        // Earlier text is kept zipped by CustomConsole; the box starts over with the current page.
        public void NewPage()
        {
            Dispatcher.BeginInvoke((Action)(() => box.Text = CustomConsole.Instance.UnzipContent));
        }
    }
}
