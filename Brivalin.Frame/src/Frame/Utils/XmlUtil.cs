/*
 * Keeps one XmlSerializer per type in a static cache shared by Serialize and Deserialize, so every
 * later call for a type reuses the serializer built on its first use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Brivalin.Frame.Utils
{
    /// <summary>
    /// XmlSerializer round trips of the shell's configs and layouts (UserConfig, BrivalinPage, BrivalinWorkspace...).
    /// The text has no XML declaration and no xsi/xsd namespaces, so it can be embedded in other documents.
    /// </summary>
    public class XmlUtil
    {
        private static readonly Dictionary<Type, XmlSerializer> serializers = new Dictionary<Type, XmlSerializer>();

        private static XmlSerializer GetSerializer(Type type)
        {
            // The lock stops two threads from both missing the same type and both calling Add,
            // which would throw on the duplicate key.
            lock (serializers)
            {
                XmlSerializer serializer;
                if (!serializers.TryGetValue(type, out serializer))
                {
                    serializer = new XmlSerializer(type);
                    serializers.Add(type, serializer);
                }
                return serializer;
            }
        }

        public static string Serialize(object obj)
        {
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to an empty namespace is what keeps the serializer from
            // writing the xsi and xsd declarations.
            ns.Add("", "");
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true };
            StringBuilder sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, settings))
            {
                // The runtime type picks the serializer, so a derived object is written as itself,
                // and reading it back needs that type as T; a null obj throws here.
                GetSerializer(obj.GetType()).Serialize(writer, obj, ns);
            }
            // The using block has already disposed the writer, which flushes all output into sb.
            return sb.ToString();
        }

        public static T Deserialize<T>(string xml)
        {
            using (StringReader reader = new StringReader(xml))
            {
                return (T)GetSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
