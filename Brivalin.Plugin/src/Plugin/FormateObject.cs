/*
 * Holds display formatting: foreground and background colour, a background image and a font; the
 * image and font are null and both colours are Color.Empty until set.
 */
using System.Drawing;

namespace Brivalin.Plugin
{
    public class FormateObject
    {
        private Color _ForeColor;
        private Color _BackColor;
        private Image _BackgroundImage = null;
        private Font _Font = null;

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; }
        }

        public Image BackgroundImage
        {
            get { return _BackgroundImage; }
            set { _BackgroundImage = value; }
        }

        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

    }
}
