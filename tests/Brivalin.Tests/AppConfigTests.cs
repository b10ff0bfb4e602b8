/*
 * Loads the configuration copied beside the test binaries through the application's own loaders
 * and checks that every piece resolves. Both tests run in the LocalEnv collection because the
 * loaders and the sign-in change static session state that other tests read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Brivalin.Common;
using Brivalin.Common.Core;
using Brivalin.Common.Price.Handler.Pricing;
using Brivalin.Frame.Login;
using Brivalin.Frame.Module;
using Brivalin.Plugin.Imp;
using Xunit;

namespace Brivalin.Tests
{
    // The config files that ship with BrivalinLite.exe load through the project's own classes: the local
    // environment, every object of the object config (a wrong class or property name throws) and every module.
    [Collection("LocalEnv")]
    public class AppConfigTests
    {
        /// <summary>
        /// The config files are read from the folder the test assembly runs from.
        /// </summary>
        private static readonly string AppFolder = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void EnvironmentAndEveryObjectLoad()
        {
            LocalEnv.LoadFromFile(Path.Combine(AppFolder, "Brivalin.exe.config"));
            LocalEnv.LoadProxyFromFile(Path.Combine(AppFolder, "Brivalin.exe.config"));
            Assert.Equal("trader1", LocalEnv.UserInfo.UserName);
            Assert.Equal("SH", LocalEnv.SystemEnv.GetEnvironment("Location"));

            string file = Path.Combine(AppFolder, SpringHelper.DefaultConfig);
            SpringHelper.Load(file);
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // Failures are collected instead of thrown at once, so one run reports every object id
            // that cannot be created, each with its innermost exception message.
            List<string> failed = new List<string>();
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("object"))
            {
                try
                {
                    SpringHelper.GetObject(e.GetAttribute("id"));
                }
                catch (Exception ex)
                {
                    failed.Add(e.GetAttribute("id") + ": " + ex.GetBaseException().Message);
                }
            }
            Assert.Empty(failed);
            // Two wiring checks follow. The reflection manager must hold three plugins, and the
            // pricing handler must share the very object registered as IPriceCache.
            Assert.Equal(3, SpringHelper.GetObject<ReflectionManager>("ReflectionManager").ReflectionPlugins.Count);
            Assert.Same(SpringHelper.GetObject("IPriceCache"), SpringHelper.GetObject<PricingHandler>("IPrice").IPriceCache);
        }

        [Fact]
        public void LoginSessionGivesModulesThatAreCreated()
        {
            // SignIn is expected to fill LoginHandler.WorkspaceConfig, whose first group's first
            // item must name the message centre module.
            AfterLogin.SignIn();
            ModuleConfig config = AfterLogin.Modules();
            Assert.Equal("MsgCenterGUI", LoginHandler.WorkspaceConfig.Groups[0].Items[0].Layout.SelectSingleNode("//Plugin/@ModuleID").Value);
            List<string> failed = new List<string>();
            foreach (ModuleGroupObject group in config.AppModule)
            {
                foreach (ModuleObject module in group.Modules)
                {
                    object o = ModuleManager.CreateModule(module.ID, true);
                    // A module passes only if it is a Form or an IPluginNew; anything else, null
                    // included, is recorded as failed.
                    if (!(o is Form || o is IPluginNew))
                    {
                        failed.Add(module.ID);
                    }
                }
            }
            Assert.Empty(failed);
        }
    }
}
