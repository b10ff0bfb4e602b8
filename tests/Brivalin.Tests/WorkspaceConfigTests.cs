/*
 * Round-trips the shell's workspace and user configuration through XmlUtil. The first test
 * deserializes a nested AppWorkspaces tree, serializes it, reads it back and clones it, checking
 * that nested groups, items, the enum-valued LayoutType and a raw Layout XML fragment survive. The
 * second test builds a UserConfig whose startup item carries a zipped page, zips the whole
 * serialized config to base64 as it would be stored, and unpacks it again.
 */
using Brivalin.Frame.Page;
using Brivalin.Frame.Utils;
using Xunit;

namespace Brivalin.Tests
{
    // The navigation tree (AppWorkspaces XML) and the user's settings with zipped startup pages, as the
    // shell reads and saves them (BrivalinPage itself has a WPF WindowState and does not load here).
    public class WorkspaceConfigTests
    {
        [Fact]
        public void WorkspaceTreeKeepsGroupsItemsAndTheirLayouts()
        {
            string xml = "<AppWorkspaces NoPermissionID=\"NP\"><Group><ViewName>Desks</ViewName><ViewNameCN>台</ViewNameCN><IsExpanded>false</IsExpanded>"
                + "<Group><ViewName>FX</ViewName></Group>"
                + "<Item><ViewName>Spot</ViewName><LayoutType>Page</LayoutType><IsZip>false</IsZip><Layout><Page Count=\"1\"><ViewName>Spot</ViewName></Page></Layout></Item>"
                + "</Group></AppWorkspaces>";

            WorkspaceConfig config = XmlUtil.Deserialize<WorkspaceConfig>(xml);
            // The asserts below read from copy, so serialize, deserialize and Clone are covered
            // together; only NoPermissionID is read from the first parse.
            WorkspaceConfig copy = (WorkspaceConfig)XmlUtil.Deserialize<WorkspaceConfig>(XmlUtil.Serialize(config)).Clone();

            Assert.Equal("NP", config.NoPermissionID);
            GroupObject desks = copy.Groups[0];
            Assert.Equal("台", desks.ViewNameCN);
            Assert.False(desks.IsExpanded);
            Assert.Equal("FX", desks.Groups[0].ViewName);
            Assert.Equal(LayoutType.Page, desks.Items[0].LayoutType);
            // Layout is kept as an XML node, so its inner markup must come back exactly as
            // written.
            Assert.Equal("<Page Count=\"1\"><ViewName>Spot</ViewName></Page>", desks.Items[0].Layout.InnerXml);
        }

        [Fact]
        public void UserConfigWithZippedStartupPagesRoundTrips()
        {
            string page = "<Page Count=\"1\" IsPopup=\"true\"><ViewName>Rates</ViewName><ViewNameCN>汇率</ViewNameCN></Page>";
            UserConfig config = new UserConfig();
            config.StartupStyle = LayoutStyle.Mtf;
            config.Env.MainColor = MainColor.Blushful;
            config.StartupGroup = new GroupObject();
            // The page is zipped twice: once here as the item's content, and again inside the
            // whole saved config.
            config.StartupGroup.Items.Add(new ItemObject { ViewName = "Rates", IsZip = true, ZipContent = ZipUtil.ZipToBase64(page) });

            string saved = ZipUtil.ZipToBase64(XmlUtil.Serialize(config));
            UserConfig back = XmlUtil.Deserialize<UserConfig>(ZipUtil.UnzipFromBase64(saved));

            Assert.Equal(LayoutStyle.Mtf, back.StartupStyle);
            Assert.Equal(MainColor.Blushful, back.Env.MainColor);
            // Theme and ModuleTitle are never set, so they must come back as the DefaultEnv
            // values.
            Assert.Equal(DefaultEnv.Theme, back.Env.Theme);
            Assert.Equal(DefaultEnv.ModuleTitle, back.Env.ModuleTitle);
            Assert.Equal(page, ZipUtil.UnzipFromBase64(back.StartupGroup.Items[0].ZipContent));
        }
    }
}
