/*
 * Holds a table's display settings and converts them to and from an XML string. The settings are
 * colours, font, alternate row colours, column header, grid lines, flash colour and scroll bars.
 * Serialize builds a "Table" root with one child per setting, nesting each group under its own
 * element, using the ToXml helpers; Deserialize loads the string and reads each value back by
 * element name using the matching FromXml helpers. Both sides must use the same element names,
 * including "ForceColor" for the fore colour. Once the XML has loaded, a missing or unparsable
 * value does not stop reading, because each helper returns a default instead.
 */
using System.Drawing;
using System.Xml;
using System.ComponentModel;
using System.Globalization;
using System;

namespace Brivalin.Common.Format.Table
{
	/// <summary>
	/// Every property carries Category("Format"), so a PropertyGrid shows them together under that
	/// one heading.
	/// </summary>
	public class FormatPropertyTable
	{
		/// <summary>
		/// Starts from the current system colour, but a save and load turns it into a fixed ARGB
		/// value taken at the time of saving.
		/// </summary>
		private Color m_BackColor = SystemColors.Window;
		[Category("Format")]
		public Color BackColor
		{
			get
			{
				return m_BackColor;
			}
			set
			{
				m_BackColor = value;
			}
		}

		private Color m_ForeColor = SystemColors.WindowText;
		[Category("Format")]
		public Color ForeColor
		{
			get
			{
				return m_ForeColor;
			}
			set
			{
				m_ForeColor = value;
			}
		}

		private Font m_Font = SystemFonts.DefaultFont;
		/// <summary>
		/// XmlSerializer skips this property, but the Serialize method below writes the font itself
		/// through FontToXml.
		/// </summary>
		[Category("Format")]
        [System.Xml.Serialization.XmlIgnore]
        public Font Font
		{
			get
			{
				return m_Font;
			}
			set
			{
				m_Font = value;
			}
		}

		/// <summary>
		/// The group objects are created with the instance, so Deserialize can set their members on
		/// a fresh instance straight away without creating them first.
		/// </summary>
		private AlternateFormat m_AlternateFormat = new AlternateFormat();
		[Category("Format")]
		[ReadOnly(true)]
		public AlternateFormat AlternateFormat
		{
			get
			{
				return m_AlternateFormat;
			}
			set
			{
				m_AlternateFormat = value;
			}
		}

		private ColumnHeader m_ColumnHeader = new ColumnHeader();
		[Category("Format")]
		public ColumnHeader ColumnHeader
		{
			get
			{
				return m_ColumnHeader;
			}
			set
			{
				m_ColumnHeader = value;
			}
		}

		private Gridlines m_Gridlines = new Gridlines();
		[Category("Format")]
		[ReadOnly(true)]
		public Gridlines Gridlines
		{
			get
			{
				return m_Gridlines;
			}
			set
			{
				m_Gridlines = value;
			}
		}

		private FlashColor m_FlashColor = new FlashColor();
		[Category("Format")]
		[ReadOnly(true)]
		public FlashColor FlashColor
		{
			get
			{
				return m_FlashColor;
			}
			set
			{
				m_FlashColor = value;
			}
		}

        private Scrollbar m_Scrollbar = new Scrollbar();
		[Category("Format")]
		[ReadOnly(true)]
        public Scrollbar Scrollbar
		{
			get
			{
                return m_Scrollbar;
			}
			set
			{
                m_Scrollbar = value;
			}
		}

		#region Load and Save format of table

        /// <summary>
        /// Reads an XML string written by Serialize into a new instance. Each group is found by
        /// element name under the document root, and the root's own name is not checked.
        /// </summary>
        public static FormatPropertyTable Deserialize(string strXml)
		{
			FormatPropertyTable prop = new FormatPropertyTable();
			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, loading does not fetch any external DTD or entity the text refers
			// to.
			xmlDoc.XmlResolver = null;

			// Malformed XML makes LoadXml throw, and nothing here catches it, so the exception
			// reaches the caller.
			xmlDoc.LoadXml(strXml);
			XmlNode docRoot = xmlDoc.DocumentElement;

			prop.BackColor = ColorFromXml(docRoot, "BackColor");
			// The key is "ForceColor", matching the element name Serialize writes for ForeColor.
			prop.ForeColor = ColorFromXml(docRoot, "ForceColor");
			prop.Font = FontFromXml(docRoot, "Font");

			// If the section is absent this is null; each FromXml helper then hits a null
			// reference inside its own try and returns its default, so the member is reset rather
			// than left as it was.
			XmlNode alternateFormatNode = docRoot.SelectSingleNode("AlternateFormat");
			prop.AlternateFormat.UseAlternateColors = BoolFromXml(alternateFormatNode, "UseAlternateColors");
			prop.AlternateFormat.AlternatingBackColor = ColorFromXml(alternateFormatNode, "AlternatingBackColor");
			prop.AlternateFormat.AlternatingForeColor = ColorFromXml(alternateFormatNode, "AlternatingForeColor");

			XmlNode gridlinesNode = docRoot.SelectSingleNode("Gridlines");
			prop.Gridlines.DisplayGrid = BoolFromXml(gridlinesNode, "DisplayGrid");
			prop.Gridlines.GridColor = ColorFromXml(gridlinesNode, "GridColor");

			XmlNode flashColorNode = docRoot.SelectSingleNode("FlashColor");
			prop.FlashColor.FlashInterval = IntFromXml(flashColorNode, "FlashInterval");
			prop.FlashColor.UseFlashColor = BoolFromXml(flashColorNode, "UseFlashColor");
			prop.FlashColor.Color = ColorFromXml(flashColorNode, "Color");

			XmlNode columnHeaderNode = docRoot.SelectSingleNode("ColumnHeader");
			prop.ColumnHeader.DisplayColumnHeader = BoolFromXml(columnHeaderNode, "DisplayColumnHeader");
			// FontToXml always names its element "Font", so the header font is found under that
			// name inside ColumnHeader.
			prop.ColumnHeader.Font = FontFromXml(columnHeaderNode, "Font");
			prop.ColumnHeader.ForeColor = ColorFromXml(columnHeaderNode, "ForeColor");

			XmlNode scrollbarNode = docRoot.SelectSingleNode("Scrollbar");
            prop.Scrollbar.HorizontalScrollbar = BoolFromXml(scrollbarNode, "HorizontalScrollbar");
            prop.Scrollbar.VerticalScrollbar = BoolFromXml(scrollbarNode, "VerticalScrollbar");
            prop.Scrollbar.AutoScrollbar = BoolFromXml(scrollbarNode, "AutoScrollbar");

			return prop;
		}

        /// <summary>
        /// Builds the XML for every setting, then attaches the groups to the root and the root to
        /// the document. Any exception in these steps returns null instead of a string, so callers
        /// must allow for null.
        /// </summary>
        public static string Serialize(FormatPropertyTable table)
		{
		    try
		    {
                XmlDocument doc = new XmlDocument();    //建立doc对象
                XmlElement root = doc.CreateElement("Table");	//建立根节点

                XmlElement BackColor = ColorToXml(doc, "BackColor", table.BackColor);
                XmlElement ForceColor = ColorToXml(doc, "ForceColor", table.ForeColor);
                XmlElement Font = FontToXml(doc, table.Font);

                XmlElement AlternateFormat = doc.CreateElement("AlternateFormat");
                XmlElement AlternatingBackColor = ColorToXml(doc, "AlternatingBackColor", table.AlternateFormat.AlternatingBackColor);
                XmlElement AlternatingForeColor = ColorToXml(doc, "AlternatingForeColor", table.AlternateFormat.AlternatingForeColor);
                XmlElement UseAlternateColors = BoolToXml(doc, "UseAlternateColors", table.AlternateFormat.UseAlternateColors);
                AlternateFormat.AppendChild(AlternatingBackColor);
                AlternateFormat.AppendChild(AlternatingForeColor);
                AlternateFormat.AppendChild(UseAlternateColors);

                XmlElement Gridlines = doc.CreateElement("Gridlines");
                XmlElement GridColor = ColorToXml(doc, "GridColor", table.Gridlines.GridColor);
                XmlElement DisplayGrid = BoolToXml(doc, "DisplayGrid", table.Gridlines.DisplayGrid);
                Gridlines.AppendChild(GridColor);
                Gridlines.AppendChild(DisplayGrid);

                XmlElement FlashColor = doc.CreateElement("FlashColor");
                XmlElement Color = ColorToXml(doc, "Color", table.FlashColor.Color);
                XmlElement FlashInterval = IntToXml(doc, "FlashInterval", table.FlashColor.FlashInterval);
                XmlElement UseFlashColor = BoolToXml(doc, "UseFlashColor", table.FlashColor.UseFlashColor);
                FlashColor.AppendChild(Color);
                FlashColor.AppendChild(FlashInterval);
                FlashColor.AppendChild(UseFlashColor);

                XmlElement ColumnHeader = doc.CreateElement("ColumnHeader");
                XmlElement DisplayColumnHeader = BoolToXml(doc, "DisplayColumnHeader", table.ColumnHeader.DisplayColumnHeader);
                XmlElement ColumnHdrFont = FontToXml(doc, table.ColumnHeader.Font);
                XmlElement ColumnHdrForeColor = ColorToXml(doc, "ForeColor", table.ColumnHeader.ForeColor);
                ColumnHeader.AppendChild(DisplayColumnHeader);
                ColumnHeader.AppendChild(ColumnHdrFont);
                ColumnHeader.AppendChild(ColumnHdrForeColor);

                XmlElement Scrollbar = doc.CreateElement("Scrollbar");
                XmlElement HorizontalScrollbar = BoolToXml(doc, "HorizontalScrollbar", table.Scrollbar.HorizontalScrollbar);
                XmlElement VerticalScrollbar = BoolToXml(doc, "VerticalScrollbar", table.Scrollbar.VerticalScrollbar);
                XmlElement AutoScrollbar = BoolToXml(doc, "AutoScrollbar", table.Scrollbar.AutoScrollbar);
                Scrollbar.AppendChild(HorizontalScrollbar);
                Scrollbar.AppendChild(VerticalScrollbar);
                Scrollbar.AppendChild(AutoScrollbar);
                
                
                // The reader looks up each element by name, so this order only decides the layout
                // of the written text.
                root.AppendChild(BackColor);
                root.AppendChild(ForceColor);
                root.AppendChild(Font);
                root.AppendChild(AlternateFormat);
                root.AppendChild(Gridlines);
                root.AppendChild(FlashColor);
                root.AppendChild(ColumnHeader);
                root.AppendChild(Scrollbar);

                doc.AppendChild(root);

                // No XML declaration is created, so the result starts directly with the Table
                // element.
                return  doc.OuterXml;
		    }
		    catch (Exception)
		    {
                return null;
                
		    }
            
		}

        /// <summary>
        /// Writes the number as plain text; for example, a FlashInterval of 500 becomes
        /// &lt;FlashInterval&gt;500&lt;/FlashInterval&gt;.
        /// </summary>
        private static XmlElement IntToXml(XmlDocument doc, string key, uint value)
        {
            try
            {
                XmlElement root = doc.CreateElement(key);
                XmlText text = doc.CreateTextNode(value.ToString());
                root.AppendChild(text);
                return root;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the six parts needed to rebuild the font with the same Font constructor that
        /// FontFromXml calls. Style is written as enum text, e.g. "Bold, Italic", and Unit as a
        /// name such as "Point".
        /// </summary>
        private static XmlElement FontToXml(XmlDocument doc, Font value)
        {
            try
            {
                XmlElement root = doc.CreateElement("Font");
                XmlElement FamilyName = doc.CreateElement("FamilyName");
                XmlElement EnSize = doc.CreateElement("EnSize");
                XmlElement Style = doc.CreateElement("Style");
                XmlElement Unit = doc.CreateElement("Unit");
                XmlElement GdiCharSet = doc.CreateElement("GdiCharSet");
                XmlElement GdiVerticalFont = doc.CreateElement("GdiVerticalFont");

                XmlText FamilyNameText = doc.CreateTextNode(value.Name);
                XmlText EnSizeText = doc.CreateTextNode(value.Size.ToString());
                XmlText StyleText = doc.CreateTextNode(value.Style.ToString());
                XmlText UnitText = doc.CreateTextNode(value.Unit.ToString());
                XmlText GdiCharSetText = doc.CreateTextNode(value.GdiCharSet.ToString());
                XmlText GdiVerticalFontText = doc.CreateTextNode(value.GdiVerticalFont.ToString());

                FamilyName.AppendChild(FamilyNameText);
                EnSize.AppendChild(EnSizeText);
                Style.AppendChild(StyleText);
                EnSize.AppendChild(EnSizeText);
                Unit.AppendChild(UnitText);
                GdiCharSet.AppendChild(GdiCharSetText);
                GdiVerticalFont.AppendChild(GdiVerticalFontText);

                root.AppendChild(FamilyName);
                root.AppendChild(EnSize);
                root.AppendChild(Style);
                root.AppendChild(EnSize);
                root.AppendChild(Unit);
                root.AppendChild(GdiCharSet);
                root.AppendChild(GdiVerticalFont);
                return root;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Stores the colour as one signed ARGB integer inside an Argb child. For example, opaque
        /// red (A=255, R=255, G=0, B=0) is 0xFFFF0000, written as "-65536". Any colour name is
        /// lost; only the four channels survive.
        /// </summary>
        private static XmlElement ColorToXml(XmlDocument doc, string key, Color value)
        {
            try
            {
                XmlElement root = doc.CreateElement(key);
                XmlElement Argb = doc.CreateElement("Argb");
                XmlText text = doc.CreateTextNode(value.ToArgb().ToString());

                Argb.AppendChild(text);
                root.AppendChild(Argb);
                return root;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes "True" or "False", the text that BoolFromXml compares against.
        /// </summary>
        private static XmlElement BoolToXml(XmlDocument doc, string key, bool value)
        {
            try
            {
                XmlElement root = doc.CreateElement(key);
                XmlText text = doc.CreateTextNode(value ? "True" : "False");
                root.AppendChild(text);
                return root;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns 0 when the element is missing or its text is not an unsigned whole number; "-1"
        /// and "1.5" both give 0.
        /// </summary>
        private static uint IntFromXml(XmlNode node, string key)
		{
			uint nRet = 0;
			try
			{
				// SelectSingleNode looks only at direct children with this name, so the same key
				// nested deeper is not found.
				XmlNode nodChild = node.SelectSingleNode(key);
				nRet = uint.Parse(nodChild.InnerText);
			}
			catch
			{
			}
			return nRet;
		}

        /// <summary>
        /// Falls back to the default Color struct, whose ToArgb is 0 (fully transparent), if the
        /// section or element is missing or the text is not an Int32.
        /// </summary>
        private static Color ColorFromXml(XmlNode node, string key)
		{
			Color color = new Color();
			try
			{
				XmlNode nodChild = node.SelectSingleNode(key);
				// FromArgb reads the sign bit as part of alpha, so "-65536" comes back as opaque
				// red.
				color = Color.FromArgb(Int32.Parse(nodChild.InnerText));
			}
			catch
			{
			}
			return color;
		}

        /// <summary>
        /// Only the text "True", in any letter case, gives true; "1", "yes", an empty element or a
        /// missing element all give false.
        /// </summary>
        private static bool BoolFromXml(XmlNode node, string key)
		{
			bool bRet = false;
			try
			{
				XmlNode nodChild = node.SelectSingleNode(key);

				if ( nodChild.InnerText.Equals("True", StringComparison.CurrentCultureIgnoreCase) )
				{
					bRet = true;
				}
				else
				{
					bRet = false;
				}
			}
			catch
			{
			}
			return bRet;
		}

        /// <summary>
        /// Falls back to SystemFonts.DialogFont, not the DefaultFont the fields start with,
        /// whenever any of the six parts is missing or fails to parse.
        /// </summary>
        private static Font FontFromXml(XmlNode node, string key)
		{
			Font font = SystemFonts.DialogFont;
			try
			{
				XmlNode nodChild = node.SelectSingleNode(key);

				XmlNode familyNameNode = nodChild.SelectSingleNode("FamilyName");
				XmlNode enSizeNode = nodChild.SelectSingleNode("EnSize");
				XmlNode styleNode = nodChild.SelectSingleNode("Style");
				XmlNode unitNode = nodChild.SelectSingleNode("Unit");
				XmlNode gdiCharSetNode = nodChild.SelectSingleNode("GdiCharSet");
				XmlNode gdiVerticalFontNode = nodChild.SelectSingleNode("GdiVerticalFont");

				string strFamilyName = familyNameNode.InnerText;
				// Size is written with the current culture. Text that parses with the invariant
				// culture is read that way; other text is read with the current culture, without
				// group separators, so a foreign decimal separator fails to the fallback font.
				float fEnSize;
				if (!float.TryParse(enSizeNode.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out fEnSize))
				{
					fEnSize = float.Parse(enSizeNode.InnerText, NumberStyles.Float, CultureInfo.CurrentCulture);
				}
				// GdiCharSet must fit a byte (0 to 255); anything else throws and leaves the
				// fallback font.
				byte bytGdiCharSet = byte.Parse(gdiCharSetNode.InnerText);
				// bool.Parse accepts the "True" or "False" text that Boolean.ToString wrote, in
				// any case, but throws on anything else.
				bool bGdiVerticalFont = bool.Parse(gdiVerticalFontNode.InnerText);

				// Enum.Parse ignores case and accepts a comma list, so "Bold, Italic" becomes the
				// combined FontStyle flags; an unknown name throws and keeps the fallback.
				font = new Font(strFamilyName, fEnSize, 
					(FontStyle)Enum.Parse(typeof(FontStyle),styleNode.InnerText,true), 
					(GraphicsUnit)Enum.Parse(typeof(GraphicsUnit),unitNode.InnerText,true), 
					bytGdiCharSet, bGdiVerticalFont);
			}
			catch
			{
			}


			return font;
		}

		#endregion
	}
}
