/*
 * Holds the grid line settings for a table: whether lines show and in what colour. It can be
 * edited as an expandable entry in a property grid.
 */
using System.Drawing;
using System.ComponentModel;

namespace Brivalin.Common.Format.Table
{
    /// <summary>
    /// Gridlines
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class Gridlines
    {
        #region Variables
        /// <summary>
        /// Default properties
        /// </summary>
        private bool m_DisplayGrid = true;
        /// <summary>
        /// SystemColors.ActiveBorder follows the current Windows colour scheme rather than a fixed
        /// value.
        /// </summary>
        private Color m_GridColor = SystemColors.ActiveBorder;
        #endregion

        #region Properties
		/// <summary>Display Grid</summary>
		/// <value>Enable Grid</value>
        [DefaultValue(false)]
        public bool DisplayGrid
        {
            // The field starts true, so grid lines are shown by default.
            get { return m_DisplayGrid; }
            set { m_DisplayGrid = value; }
        }

        /// <summary>
        /// Grid Color
        /// </summary>
        public Color GridColor
        {
            get { return m_GridColor; }
            set { m_GridColor = value; }
        }
        #endregion
    }
}
