/*
 * XML model of the module configuration: an AppModules root holds Plugin entries and a tree of
 * Group entries, and each group lists its modules and nested groups. Display names come from
 * LanguageObjectNew. The ToString overrides produce tab-separated label and value text.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Brivalin.Frame.Module
{
    [XmlType("Plugin")]
    public class PluginObject : Utils.ClassBase
    {
        public string ID { get; set; }
        /// <summary>
        /// Writes three lines, each as label, tab, value, newline: ID, ClassName and DllPath.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ID").Append("\t")
                 .Append(ID).Append("\n");
            sb.Append("ClassName").Append("\t")
                .Append(ClassName).Append("\n");
            sb.Append("DllPath").Append("\t")
                .Append(DllPath).Append("\n");
            return sb.ToString();
        }
    }

    public class ModuleBase : Language.LanguageObjectNew
    {
        public Language.LanguageObjectNew Description { get; set; }
    }

    [XmlType("Group")]
    public class ModuleGroupObject : ModuleBase
    {
        public List<ModuleObject> Modules { get; set; }
        public List<ModuleGroupObject> Groups { get; set; }
        /// <summary>
        /// Set by whoever fills the group; nothing here keeps it in step with Modules or Groups.
        /// </summary>
        public int ChildrenCount { get; set; }

        public ModuleGroupObject()
        {
            this.Modules = new List<ModuleObject>();
            this.Groups = new List<ModuleGroupObject>();
        }
        /// <summary>
        /// Writes the DisplayName value under the ViewName label, then appends each module's text
        /// after a tab. Nested Groups are not included.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("ViewName").Append("\t")
                 .Append(DisplayName).Append("\n");
            sb.Append("ViewNameCN").Append("\t")
                .Append(ViewNameCN).Append("\n");
            foreach (var item in Modules)
            {
                sb.Append("\t").Append(item.ToString());
            }
            return sb.ToString();
        }
    }
    [XmlType("AppModules")]
    public class ModuleConfig
    {
        public List<PluginObject> AppPlugin { get; set; }
        public List<ModuleGroupObject> AppModule { get; set; }

        /// <summary>
        /// Both lists start empty, so a config with neither element still has non-null lists.
        /// </summary>
        public ModuleConfig()
        {
            this.AppModule = new List<ModuleGroupObject>();
            this.AppPlugin = new List<PluginObject>();
        }
    }
}
