/*
 * Holds the settings for a flash effect in a table: on/off switch, colour and interval. It can be
 * edited as an expandable entry in a property grid.
 */
using System.Drawing;
using System.ComponentModel;

namespace Brivalin.Common.Format.Table
{
    /// <summary>
    /// Flash color
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class FlashColor
    {
        #region Variables
        /// <summary>
        /// Default properties
        /// </summary>
        private bool m_UseFlashColor = true;
        private Color m_Color = Color.Red;
        /// <summary>
        /// The interval is unsigned, so negative values are impossible. Zero is stored without any
        /// check.
        /// </summary>
        private uint m_FlashInterval = 2;
        #endregion

        #region Properties
		/// <summary>Use Flash Color</summary>
		/// <value>Enable flash</value>
        [DefaultValue(true)]
        public bool UseFlashColor
        {
            // The field starts true, so flashing is on unless turned off.
            get { return m_UseFlashColor; }
            set { m_UseFlashColor = value; }
        }

        /// <summary>
        /// Use Color
        /// </summary>
        public Color Color
        {
            // The default colour is red.
            get { return m_Color; }
            set { m_Color = value; }
        }

        /// <summary>
        /// Flash Interval - second
        /// </summary>
        [DefaultValue(2)]
        public uint FlashInterval
        {
            get { return m_FlashInterval; }
            set { m_FlashInterval = value; }
        }
        #endregion
    }
}
