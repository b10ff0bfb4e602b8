using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;

namespace Brivalin.Common.Core
{
    /// <summary>
    /// The object registry: objects wired by id from the object config file that ships with the app, read from
    /// the file given to Load(path), or at first use from control/Objects.xml in the app folder. Each
    /// <c>object</c> element (id, type "Namespace.Type, Assembly", singleton defaulting to true) holds
    /// <c>property</c> elements (a value converted to the property's type, a ref to another object's id, or a
    /// list of refs and values) and <c>listener</c> elements (a method of this object handling an event of the
    /// ref'd one). The root element's name and namespaces are ignored.
    /// </summary>
    public static class SpringHelper
    {
        public static readonly string DefaultConfig = Path.Combine("control", "Objects.xml");

        private static readonly object sync = new object();
        private static Dictionary<string, XmlElement> definitions;
        private static readonly Dictionary<string, object> singletons = new Dictionary<string, object>();

        public static void Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            Dictionary<string, XmlElement> defs = new Dictionary<string, XmlElement>();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                XmlElement e = node as XmlElement;
                if (e != null && e.LocalName == "object")
                {
                    defs[e.GetAttribute("id")] = e;
                }
            }
            lock (sync)
            {
                definitions = defs;
                singletons.Clear();
            }
        }

        public static bool ContainsObject(string id)
        {
            return Definitions().ContainsKey(id);
        }

        public static T GetObject<T>(string id)
        {
            return (T)GetObject(id);
        }

        public static object GetObject(string id)
        {
            lock (sync)
            {
                XmlElement def;
                if (!Definitions().TryGetValue(id, out def))
                {
                    throw new ArgumentException("No object with id '" + id + "' in the object config");
                }
                object obj;
                if (singletons.TryGetValue(id, out obj))
                {
                    return obj;
                }
                Type type = Type.GetType(def.GetAttribute("type"), true);
                obj = Activator.CreateInstance(type);
                if (def.GetAttribute("singleton") != "false")
                {
                    // registered before its properties are set, so singletons may refer to each other
                    singletons[id] = obj;
                }
                try
                {
                    foreach (XmlNode node in def.ChildNodes)
                    {
                        XmlElement p = node as XmlElement;
                        if (p != null && p.LocalName == "listener")
                        {
                            object source = GetObject(p.GetAttribute("ref"));
                            EventInfo ev = source.GetType().GetEvent(p.GetAttribute("event"));
                            ev.AddEventHandler(source, Delegate.CreateDelegate(ev.EventHandlerType, obj, p.GetAttribute("method")));
                        }
                        if (p == null || p.LocalName != "property")
                        {
                            continue;
                        }
                        PropertyInfo prop = type.GetProperty(p.GetAttribute("name"));
                        if (prop == null)
                        {
                            throw new ArgumentException(type.FullName + " has no property " + p.GetAttribute("name"));
                        }
                        prop.SetValue(obj, Value(p, prop.PropertyType), null);
                    }
                }
                catch
                {
                    singletons.Remove(id);
                    throw;
                }
                return obj;
            }
        }

        private static Dictionary<string, XmlElement> Definitions()
        {
            if (definitions == null)
            {
                Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultConfig));
            }
            return definitions;
        }

        private static object Value(XmlElement e, Type type)
        {
            if (e.HasAttribute("ref"))
            {
                return GetObject(e.GetAttribute("ref"));
            }
            if (e.HasAttribute("value"))
            {
                return Convert(e.GetAttribute("value"), type);
            }
            XmlElement inner = e.FirstChild as XmlElement;
            if (inner == null)
            {
                return Convert(e.InnerText, type);
            }
            if (inner.LocalName == "ref")
            {
                return GetObject(inner.GetAttribute("object"));
            }
            if (inner.LocalName == "value")
            {
                return Convert(inner.InnerText, type);
            }
            // <list>: the property's own list type, or List<object> for a plain IList
            Type item = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
            Type listType = type.IsInterface ? typeof(List<>).MakeGenericType(item) : type;
            IList list = (IList)Activator.CreateInstance(listType);
            foreach (XmlNode node in inner.ChildNodes)
            {
                XmlElement x = node as XmlElement;
                if (x != null)
                {
                    list.Add(x.LocalName == "ref" ? GetObject(x.GetAttribute("object")) : Convert(x.InnerText, item));
                }
            }
            return list;
        }

        private static object Convert(string text, Type type)
        {
            return type == typeof(object) ? text : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);
        }
    }
}
