// Stand-in for DevExpress.Utils.ImageCollection, Images, ImageCollectionStreamer and Svg.SvgImage:
// an indexed, keyed image list that toolbars and tree lists take their glyphs from.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public partial class Images : Collection<Image>
    {
        private readonly Dictionary<int, string> keys = new Dictionary<int, string>();

        /// <summary>
        /// Key names are stored, but nothing in this stub reads them, whereas DevExpress lets an
        /// image be fetched by its key.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
            keys[index] = name;
        }

        internal Image GetImage(int index)
        {
            return index >= 0 && index < Count ? this[index] : null;
        }
    }

    [Serializable]
    public partial class ImageCollectionStreamer
    {
        public List<Image> Images { get; } = new List<Image>();
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public Images Images { get; } = new Images();
        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get
            {
                ImageCollectionStreamer s = new ImageCollectionStreamer();
                s.Images.AddRange(Images);
                return s;
            }
            set
            {
                Images.Clear();
                if (value != null)
                {
                    foreach (Image i in value.Images)
                    {
                        Images.Add(i);
                    }
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Utils.Svg
{
    public partial class SvgImage
    {
    }
}
