/*
 * Describes one layout entry that XML serialization writes as an Item element, carrying display
 * flags, an icon index, page coordinates and the layout itself as a raw XmlNode. Because Layout is
 * marked XmlAnyElement, the serializer stores the element it holds as-is instead of mapping it to
 * properties; CreateLayoutNode builds such a node from a markup string.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Brivalin.Frame.Language;

namespace Brivalin.Frame.Page
{
    /// <summary>
    /// ItemObject布局
    /// </summary>
    [XmlType(TypeName = "Item")]
    public class ItemObject : LanguageObject, ICloneable
    {
        public string Key { get; set; }
        public int IconIndex { get; set; }
        public Brivalin.Frame.Page.LayoutType LayoutType { get; set; }

        /// <summary>
        /// 自定义布局
        /// </summary>
        public bool IsCustom { get; set; }

        /// <summary>
        /// 是否顶置
        /// </summary>
        public bool IsDing { get; set; }

        /// <summary>
        /// 压缩布局
        /// </summary>
        public bool IsZip { get; set; }		//修改 "压缩布局改为内嵌布局"

        /// <summary>
        /// 展开状态
        /// </summary>
        public bool IsExpanded { get; set; }

        /// <summary>
        /// 布局
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlNode Layout { get; set; }

        /// <summary>
        /// 压缩的IG图
        /// </summary>
        public string ZipContent { get; set; }

        /* WorkbenchPage */

        public bool IsPage { get; set; }

        public int PageX { get; set; }

        public int PageY { get; set; }


        public ItemObject()
        {
            IsPage = false;
            IsExpanded = false;
        }

        public void Dispose()
        {
            if (LayoutType == LayoutType.LinkFile)
            {
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same Layout XmlNode
        /// instance and editing that node changes both objects.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 由字符串创建别名为Layout的XmlNode
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static System.Xml.XmlNode CreateLayoutNode(string str)
        {
            XmlDocument doc = new XmlDocument();
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Wrapping the text in a Layout element lets str hold several sibling elements or
            // plain text, and an empty string yields an empty Layout element; str must still be
            // well-formed, or LoadXml throws an XmlException.
            sb.Append("<").Append(LAYOUT_NODE).Append(">");
            sb.Append(str);
            sb.Append("</").Append(LAYOUT_NODE).Append(">");
            doc.LoadXml(sb.ToString());
            // The wrapper is the first Layout element in document order, so it is the one returned
            // even when str itself contains Layout elements.
            return doc.SelectSingleNode("//" + LAYOUT_NODE);

        }//end method

        public const string LAYOUT_NODE = "Layout";
    }
}
