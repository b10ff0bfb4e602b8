// Stand-in for Galvefen.Message.GALVEFENFeedMessage and IField: the server's feed message, read from its XML form
// (<ATSFEED><Header>..</Header><Body>..</Body></ATSFEED>, each field an element with a type attribute, "T" for a
// component holding fields) or from its ANI form (NAME=VALUE pairs separated by the SOH character \u0001).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Galvefen.Message
{
    public interface IField
    {
        string GetFieldName();
        string GetFieldValue();
    }

    public class GALVEFENFeedMessage
    {
        public const char AniSeparator = '\u0001';

        private readonly List<FeedField> header = new List<FeedField>();
        private readonly List<FeedField> body = new List<FeedField>();
        private int componentIndex = -1;
        private FeedField component;
        private int fieldIndex;

        public void FromXml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.LoadXml(xml);
            Reset();
            Load(header, doc.DocumentElement["Header"]);
            Load(body, doc.DocumentElement["Body"]);
        }

        public void FromAniString(string text)
        {
            header.Clear();
            body.Clear();
            Reset();
            foreach (string pair in (text ?? "").Split(AniSeparator))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                {
                    body.Add(new FeedField(pair.Substring(0, eq), "S", pair.Substring(eq + 1)));
                }
            }
        }

        public string ToXML()
        {
            StringBuilder sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb))
            {
                w.WriteStartElement("ATSFEED");
                w.WriteAttributeString("version", "0.1");
                Write(w, "Header", header);
                Write(w, "Body", body);
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        // Moves to the next component of the body; after the last one gives null and starts over.
        public IField NextComponent()
        {
            fieldIndex = 0;
            while (++componentIndex < body.Count)
            {
                if (body[componentIndex].Children != null)
                {
                    component = body[componentIndex];
                    return component;
                }
            }
            Reset();
            return null;
        }

        // The next field of the current component (of the body when no component is current), or null.
        public IField Next()
        {
            List<FeedField> fields = component != null ? component.Children : body;
            return fieldIndex < fields.Count ? fields[fieldIndex++] : null;
        }

        // The first field of that name in the header or the body, components included; an absent
        // field comes back with a null value.
        public IField GetField(string name)
        {
            return Find(header, name) ?? Find(body, name) ?? new FeedField(name, "S", null);
        }

        private void Reset()
        {
            componentIndex = -1;
            component = null;
            fieldIndex = 0;
        }

        private static FeedField Find(List<FeedField> fields, string name)
        {
            foreach (FeedField f in fields)
            {
                FeedField found = f.Name == name ? f : (f.Children != null ? Find(f.Children, name) : null);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private void Load(List<FeedField> fields, XmlElement parent)
        {
            fields.Clear();
            if (parent == null)
            {
                return;
            }
            foreach (XmlElement e in parent.ChildNodes.OfType<XmlElement>())
            {
                FeedField field = new FeedField(e.Name, e.GetAttribute("type"), null);
                if (e.ChildNodes.OfType<XmlElement>().Any() || field.Type == "T")
                {
                    field.Children = new List<FeedField>();
                    Load(field.Children, e);
                }
                else
                {
                    // The raw content: text as it is (whitespace kept), CDATA sections with their markers.
                    field.Value = string.Concat(e.ChildNodes.Cast<XmlNode>().Select(n => n is XmlCDataSection ? n.OuterXml : n.Value));
                }
                fields.Add(field);
            }
        }

        private static void Write(XmlWriter w, string name, List<FeedField> fields)
        {
            w.WriteStartElement(name);
            fields.ForEach(f => WriteField(w, f));
            w.WriteEndElement();
        }

        private static void WriteField(XmlWriter w, FeedField f)
        {
            w.WriteStartElement(f.Name);
            w.WriteAttributeString("type", f.Children != null ? "T" : (string.IsNullOrEmpty(f.Type) ? "S" : f.Type));
            if (f.Children != null)
            {
                f.Children.ForEach(c => WriteField(w, c));
            }
            else
            {
                w.WriteString(f.Value ?? "");
            }
            w.WriteEndElement();
        }

        private class FeedField : IField
        {
            public FeedField(string name, string type, string value)
            {
                Name = name;
                Type = type;
                Value = value;
            }

            public string Name;
            public string Type;
            public string Value;
            public List<FeedField> Children;

            public string GetFieldName()
            {
                return Name;
            }

            public string GetFieldValue()
            {
                return Value;
            }
        }
    }
}
