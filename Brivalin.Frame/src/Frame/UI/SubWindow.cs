using System.Windows;
using Brivalin.Frame.Language;

namespace Brivalin.Frame.UI
{
    /// <summary>
    /// Window of a popped-out page: it carries the page's content host until the page goes back to its tab.
    /// </summary>
    public class SubWindow : Window
    {
        public SubWindow()
        {
            Width = 800;
            Height = 600;
            ShowInTaskbar = true;
        }

        public void SetContent(object content)
        {
            Content = content;
        }

        public void SetHeader(LanguageObjectNew header)
        {
            Title = header == null ? "" : header.DisplayName;
        }

        public object RemoveContent()
        {
            object content = Content;
            Content = null;
            return content;
        }
    }
}
