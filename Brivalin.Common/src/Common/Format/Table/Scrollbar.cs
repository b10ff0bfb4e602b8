/*
 * Holds three scrollbar switches for a table: automatic, vertical and horizontal. It can be edited
 * as an expandable entry in a property grid.
 */
using System.ComponentModel;

namespace Brivalin.Common.Format.Table
{
    /// <summary>
    /// Scrollbar
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class Scrollbar
    {
        #region Variables
        /// <summary>
        /// Default properties
        /// </summary>
        private bool m_AutoScrollbar = true;
        /// <summary>
        /// All three flags start true, in line with their DefaultValue(true) attributes. Because of
        /// this, a property grid treats the starting values as defaults.
        /// </summary>
        private bool m_VerticalScrollbar = true;
        private bool m_HorizontalScrollbar = true;
        #endregion

        #region Properties
		/// <summary>Auto Scrollbar</summary>
		/// <value>Enable Auto</value>
        [DefaultValue(true)]
        public bool AutoScrollbar
        {
            // The class only stores this flag. It does not itself change VerticalScrollbar or
            // HorizontalScrollbar when the flag is set.
            get { return m_AutoScrollbar; }
            set { m_AutoScrollbar = value; }
        }

		/// <summary>Vertical ScrollBar</summary>
		/// <value>Enable Vertical ScrollBar</value>
        [DefaultValue(true)]
        public bool VerticalScrollbar
        {
            get { return m_VerticalScrollbar; }
            set { m_VerticalScrollbar = value; }
        }

		/// <summary>Horizontal ScrollBar</summary>
		/// <value>Enable Horizontal ScrollBar</value>
        [DefaultValue(true)]
        public bool HorizontalScrollbar
        {
            get { return m_HorizontalScrollbar; }
            set { m_HorizontalScrollbar = value; }
        }
        #endregion
    }
}
