// Stand-in for DevExpress Utils: the image collection the trees draw their node images from, and
// the three-state boolean of the control options.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>A boolean option that may also be left at the control's default.</summary>
    public enum DefaultBoolean { True, False, Default }

    /// <summary>
    /// A list of equally sized images addressed by index. ImageStream takes one horizontal strip
    /// image and cuts it into ImageSize pieces, the way a designer stores the collection.
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly List<Image> _images = new List<Image>();
        private Size _imageSize = new Size(16, 16);

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Size ImageSize
        {
            get { return _imageSize; }
            set { _imageSize = value; }
        }

        public List<Image> Images
        {
            get { return _images; }
        }

        public Image ImageStream
        {
            set
            {
                _images.Clear();
                for (int x = 0; x + _imageSize.Width <= value.Width; x += _imageSize.Width)
                {
                    Bitmap piece = new Bitmap(_imageSize.Width, _imageSize.Height);
                    using (Graphics g = Graphics.FromImage(piece))
                        g.DrawImage(value, new Rectangle(Point.Empty, _imageSize), new Rectangle(x, 0, _imageSize.Width, _imageSize.Height), GraphicsUnit.Pixel);
                    _images.Add(piece);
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
