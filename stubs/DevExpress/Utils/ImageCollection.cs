// Stand-in for DevExpress.Utils (DevExpress WinForms, not served): a collection of images of one size that
// controls draw by index, kept in a WinForms ImageList.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ImageCollectionResolveImageEventHandler(object sender, ImageCollectionResolveImageEventArgs e);

    /// <summary>
    /// Images of one size; controls that take images (an ImageCollection or an ImageList) draw them by index.
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList _list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container) : this()
        {
            container?.Add(this);
        }

        /// <summary>
        /// Asks for an image the collection lacks; the stand-in's collection pads itself with placeholders instead.
        /// </summary>
        public event ImageCollectionResolveImageEventHandler ResolveImage
        {
            add
            {
            }
            remove
            {
            }
        }

        public Size ImageSize
        {
            get { return _list.ImageSize; }
            set { _list.ImageSize = value; }
        }

        public Images Images => new Images(_list);

        /// <summary>
        /// The control the images are drawn on (their scaling follows its DPI in DevExpress; not used here).
        /// </summary>
        public Control ParentControl { get; set; }

        /// <summary>
        /// Adds an image under a key name.
        /// </summary>
        public void AddImage(Image image, string name) => _list.Images.Add(name, image);

        /// <summary>
        /// The images saved by a designer; the stand-in's resources carry none, so nothing is added.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        /// <summary>
        /// The image list behind images given to a control as an ImageCollection or an ImageList.
        /// </summary>
        internal static ImageList ListOf(object images) => images as ImageList ?? (images as ImageCollection)?._list;

        /// <summary>
        /// Draws the image at an index of the given images, if there is one.
        /// </summary>
        internal static void Draw(Graphics graphics, object images, int index, Point location)
        {
            var list = ListOf(images);
            if (list != null && index >= 0 && index < list.Images.Count)
                list.Draw(graphics, location, index);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _list.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The images of an <see cref="ImageCollection"/>, which a designer names by index.
    /// </summary>
    public class Images
    {
        private readonly ImageList _list;

        internal Images(ImageList list)
        {
            _list = list;
        }

        /// <summary>
        /// Names the image at an index; images the resources did not bring are blank placeholders up to it.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
            while (_list.Images.Count <= index)
                _list.Images.Add(new Bitmap(_list.ImageSize.Width, _list.ImageSize.Height));
            _list.Images.SetKeyName(index, name);
        }
    }

    /// <summary>
    /// The images of an <see cref="ImageCollection"/> as a designer saves them in resources.
    /// </summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollectionResolveImageEventArgs : EventArgs
    {
        /// <summary>
        /// The image to show; the handler gives one the collection lacks.
        /// </summary>
        public Image Image { get; set; }
    }
}
