/*
 * Holds the display settings for a table's column header. ExpandableObjectConverter lets a
 * property grid show it as a nested, expandable entry.
 */
using System.Drawing;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brivalin.Common.Format.Table
{
    /// <summary>
    /// 列藜
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class ColumnHeader
    {
        #region Variables
        /// <summary>
        /// Default properties
        /// </summary>
        private bool m_DisplayColumnHeader = true;
        /// <summary>
        /// This font is the default again after XML deserialization, because the Font property is
        /// marked XmlIgnore and is skipped by XmlSerializer.
        /// </summary>
        private Font m_Font = SystemFonts.DialogFont;
        private Color m_ForeColor = SystemColors.WindowText;
        #endregion

        #region Properties
		/// <summary>Display Column Header</summary>
		/// <value>Enable Column Header</value>
        [DefaultValue(false)]
        public bool DisplayColumnHeader
        {
            // m_DisplayColumnHeader starts true, so a new header is shown until this is set to
            // false.
            get { return m_DisplayColumnHeader; }
            set { m_DisplayColumnHeader = value; }
        }

        /// <summary>
        /// Header Font
        /// </summary>
        [XmlIgnore()]
        public Font Font
        {
            get { return m_Font; }
            set { m_Font = value; }
        }

        /// <summary>
        /// Header FontColor
        /// </summary>
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set { m_ForeColor = value; }
        }
        #endregion
    }
}
