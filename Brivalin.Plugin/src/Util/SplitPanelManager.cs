/*
 * Writes a split panel's layout to an XML file, and reads such a file back, printing its values to
 * the console. SaveScreen records the outer size, then for each child panel its position, its size
 * and the BasePlugins it holds with their title and toolbar colour. Panels and plugins are
 * numbered from zero in Num attributes. LoadScreen finds elements by those Num values with XPath,
 * so it relies on the numbering SaveScreen writes.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Brivalin.Plugin;
using Brivalin.PowerSplitPanel;

namespace Brivalin.Util
{
    public static class SplitPanelManager
    {
        public static void SaveScreen(SplitPanel splitPanel, string filePath)
        {
            // The writer creates or overwrites the file at filePath and encodes it as UTF-8.
            XmlTextWriter xmlWriter = new XmlTextWriter(filePath, Encoding.UTF8);

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Screens");

            ArrayList iPluginArray = new ArrayList();
            ArrayList iPluginViewArray = new ArrayList();
            int iScreenId = 0, iPluginId = 0;

            // The root attributes hold the outer size; the height attribute is spelled Heigh, and
            // LoadScreen reads it under that name.
            xmlWriter.WriteStartAttribute("Width", null);
            xmlWriter.WriteString(splitPanel.Width.ToString());
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("Heigh", null);
            xmlWriter.WriteString(splitPanel.Height.ToString());
            xmlWriter.WriteEndAttribute();

            xmlWriter.WriteStartElement("Panels");
            xmlWriter.WriteStartAttribute("Num", null);
            // The Num attribute on Panels is the child count; LoadScreen uses it as its loop
            // bound, so it has to match the Panel elements written below.
            xmlWriter.WriteString(splitPanel.Controls.Count.ToString());
            xmlWriter.WriteEndAttribute();
            // Each child is cast to BlankControl and each of its plugins to BasePlugin, so any
            // other control type makes the cast throw.
            foreach (Control control in splitPanel.Controls)
            {
                xmlWriter.WriteStartElement("Panel");
                xmlWriter.WriteStartAttribute("Num", null);
                xmlWriter.WriteString(iScreenId.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("LocationX", null);
                xmlWriter.WriteString(control.Location.X.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("LocationY", null);
                xmlWriter.WriteString(control.Location.Y.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("Width", null);
                xmlWriter.WriteString(control.Width.ToString());
                xmlWriter.WriteEndAttribute();
                xmlWriter.WriteStartAttribute("Heigh", null);
                xmlWriter.WriteString(control.Height.ToString());
                xmlWriter.WriteEndAttribute();

                xmlWriter.WriteStartElement("Plugins");
                iPluginArray = ((BlankControl)control).GetIPlugins();
                xmlWriter.WriteStartAttribute("Num", null);
                xmlWriter.WriteString(iPluginArray.Count.ToString());
                xmlWriter.WriteEndAttribute();

                // Plugin numbering restarts at zero in every panel, so a plugin's Num is unique
                // only within its own panel.
                iPluginId = 0;
                foreach (BasePlugin iPlugin in iPluginArray)
                {
                    iPluginViewArray = iPlugin.GetIPlugins();

                    //Plugin
                    xmlWriter.WriteStartElement("Plugin");
                    //Plugin index
                    xmlWriter.WriteStartAttribute("Num", null);
                    xmlWriter.WriteString(iPluginId.ToString());
                    xmlWriter.WriteEndAttribute();
                    //Plugin Title
                    xmlWriter.WriteStartElement("Title");
                    xmlWriter.WriteString(iPlugin.GetThisPluginTitle());
                    xmlWriter.WriteEndElement();
                    //Plugin TitleColor
                    xmlWriter.WriteStartElement("Color");
                    // Color.Name gives a known colour's name, or the ARGB value in hex for any
                    // other colour.
                    xmlWriter.WriteString(iPlugin.GetToolBarColor().Name);
                    xmlWriter.WriteEndElement();

                    //PluginView
                    //PluginView UID
                    //PluginView Clase name
                    //PluginView version
                    //PluginView Parameter
                    foreach (Brivalin.Plugin.Imp.IPluginNew iPluginView in iPluginViewArray)
                    {
                        xmlWriter.WriteStartElement("Uid");
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ClaseName");
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Version");
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Parameter");
                        xmlWriter.WriteEndElement();
                    }

                    xmlWriter.WriteEndElement();
                    iPluginId++;
                }
                iScreenId++;
                // These two calls close Plugins and then Panel.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndElement();
            }

            // These calls close Panels and then the Screens root; Close also closes the file.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
            xmlWriter.Close();
        }

        public static void LoadScreen()
        {
            int iNum = 0;
            int jNum = 0;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load("d:/someone/desktop/myScreens.xml");
            XmlElement root = xmlDoc.DocumentElement;
            Console.WriteLine(root.GetAttribute("Width"));
            Console.WriteLine(root.GetAttribute("Heigh"));
            // Reads the panel count that SaveScreen stored and finds each panel by its Num
            // attribute, not by its position in the file.
            iNum = Convert.ToInt32(xmlDoc.SelectSingleNode("/Screens/Panels").Attributes["Num"].Value);
            for (int i = 0; iNum > i; i++)
            {
                Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']").Attributes["LocationX"].Value);
                Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']").Attributes["LocationY"].Value);
                Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']").Attributes["Width"].Value);
                Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']").Attributes["Heigh"].Value);

                // With Panels Num=2 and a first panel whose Plugins Num=3, the loops visit plugins
                // 0, 1 and 2 of Panel 0, then the plugins of Panel 1.
                jNum = Convert.ToInt32(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins").Attributes["Num"].Value);

                for (int j = 0; jNum > j; j++)
                {
                    Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/Title").InnerText);
                    Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/Color").InnerText);
                    // SelectSingleNode returns the first match, so when a plugin holds several
                    // views only the first view's entries are printed; the block is skipped when
                    // no Uid element exists.
                    if (xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/Uid") != null)
                    {
                        Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/Uid").InnerText);
                        Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/ClaseName").InnerText);
                        Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/Version").InnerText);
                        Console.WriteLine(xmlDoc.SelectSingleNode("/Screens/Panels/Panel[@Num='" + i.ToString() + "']/Plugins/Plugin[@Num='" + j.ToString() + "']/Parameter").InnerText);
                    }
                }

            }

        }

    }
}
