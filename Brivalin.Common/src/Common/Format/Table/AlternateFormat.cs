using System.Drawing;
using System.ComponentModel;


namespace Brivalin.Common.Format.Table
{
    /// <summary>
    /// Format for alternating colors - Backcolor/ForeColor
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class AlternateFormat
    {
        #region Variables
        /// <summary>
        /// Default properties
        /// </summary>
        private bool m_UseAlternateColors = false;
        /// <summary>
        /// The alternating colours start out equal to the normal window colours, so turning
        /// UseAlternateColors on changes nothing visible until these are set.
        /// </summary>
        private Color m_AlternatingBackColor = SystemColors.Window;
        private Color m_AlternatingForeColor = SystemColors.WindowText;

        #endregion

        #region Properties
		/// <summary>
		/// Enable Use of Alternating Colors
		/// </summary>
		/// <value>Enable Use of Alternating Colors</value>
        [DefaultValue(false)]
        [ReadOnly(false)]
        public bool UseAlternateColors
        {
            // DefaultValue(false) matches the field, so the designer shows false as the unchanged
            // value.
            get { return m_UseAlternateColors; }
            set { m_UseAlternateColors = value; }
        }

        /// <summary>
        /// AlternatingRow Backcolor 
        /// </summary>
        [ReadOnly(false)]
        public Color AlternatingBackColor
        {
            get { return m_AlternatingBackColor; }
            set { m_AlternatingBackColor = value; }
        }

        /// <summary>
        /// AlternatingRow Forecolor
        /// </summary>
        [ReadOnly(false)]
        public Color AlternatingForeColor
        {
            get { return m_AlternatingForeColor; }
            set { m_AlternatingForeColor = value; }
        }
        #endregion
    }
}
