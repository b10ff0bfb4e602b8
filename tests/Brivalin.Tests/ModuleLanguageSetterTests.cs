using System.Windows.Forms;
using Brivalin.Frame.Module;
using Xunit;

// The test modules' own resources (LangControl.resx) are the Chinese set; a "zh-CHS" satellite cannot be
// built here (the SDK does not know that legacy culture name).
[assembly: System.Resources.NeutralResourcesLanguage("zh-CHS")]

namespace Brivalin.Tests
{
    // A module's texts switched from its resource sets ("field.Property" keys of the zh-CHS set,
    // values of the target language), nested controls included.
    [Collection("WinForms")]
    public class ModuleLanguageSetterTests
    {
        [Fact]
        public void TextsOfTheModuleAndItsChildrenFollowTheLanguage()
        {
            LangControl module = new LangControl();
            LangControl child = new LangControl();
            module.Controls.Add(child);

            ModuleLanguageSetter.Set("en", module);

            Assert.Equal("Rates", module.caption.Text);
            Assert.Equal("Currency", module.grid.Columns.Header);
            Assert.Equal("Rates", child.caption.Text);
            Assert.Equal("-", module.missing.Text);
        }
    }

    internal class LangControl : UserControl
    {
        internal Label caption = new Label { Text = "-" };
        internal Label missing = new Label { Text = "-" };
        internal GridLike grid = new GridLike();

        internal class GridLike
        {
            public ColumnsLike Columns { get; } = new ColumnsLike();
        }

        internal class ColumnsLike
        {
            public string Header { get; set; }
        }
    }
}
