/*
 * Serializable description of one module as read from configuration: its ID, the ID of the plugin
 * that implements it, a count, and a raw XML parameters element.
 */
using System.Text;
using System.Xml.Serialization;

namespace Brivalin.Frame.Module
{
    [XmlType("Module")]
    public class ModuleObject : ModuleBase
    {
        public string ID { get; set; }
        public string PluginID { get; set; }
        public int LimitCount { get; set; }

        /// <summary>
        /// XmlAnyElement keeps the whole Params element unparsed; its InnerXml is what CreateModule
        /// passes on.
        /// </summary>
        [XmlAnyElement("Params")]
        public System.Xml.XmlNode Params { get; set; }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("ID").Append("\t").Append(ID).Append("\n");
            s.Append("ViewName").Append("\t").Append(DisplayName).Append("\n");
            s.Append("ViewNameCN").Append("\t").Append(ViewNameCN).Append("\n");
            s.Append("PluginID").Append("\t").Append(PluginID).Append("\n");
            s.Append("ParamString").Append("\t").Append(Params).Append("\n");
            return s.ToString();
        }
    }
}
