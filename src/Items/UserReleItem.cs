/*
 * Each of the relay's two images is kept both as an Image property and as cached PNG bytes. XML
 * serialization skips the XmlIgnore Image properties and sees only the Base64 string properties,
 * which read and write through the byte buffers. Setting an image clears its cache, and the buffer
 * getter refills it by saving the image as PNG. Setting bytes decodes them into a new Bitmap and
 * keeps those same bytes as the cache. Loading a file goes through the buffer setter and then
 * resizes the item to a width of 100, keeping the image's aspect ratio.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml.Serialization;
using Rensatix.Controls;

namespace Rensatix.Items
{
    /// <summary>
    /// Relay drawn by two user loadable images (active / inactive) serialized within project content.
    /// </summary>
    public class UserReleItem : ReleItem
    {
        /// <summary>
        /// Cached encoded bytes of each image; null means the next read re-encodes them from the
        /// current image.
        /// </summary>
        byte[] _activeBuffer;
        byte[] _inactiveBuffer;

        public UserReleItem()
        {
            // Until files are loaded, both images are 10×10 solid squares, so the stream
            // properties have an image to encode from the start.
            ImageActive = CreateImage(Color.GreenYellow);
            ImageInactive = CreateImage(Color.Gray);
        }

        private static Image CreateImage(Color c)
        {
            Bitmap b = new Bitmap(10, 10);
            for (int i = 0; i < b.Width; i++)
            {
                for (int j = 0; j < b.Height; j++)
                {
                    b.SetPixel(i, j, c);
                }
            }
            return b;
        }

        [XmlIgnore]
        [Browsable(false)]
        public Image ImageActive
        {
            get { return (Image)ReadProperty(() => ImageActive); }
            // The cache is cleared after WriteProperty so the next buffer read encodes the new
            // image instead of returning the old bytes.
            set { WriteProperty(() => ImageActive, value); _activeBuffer = null; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public Image ImageInactive
        {
            get { return (Image)ReadProperty(() => ImageInactive); }
            set { WriteProperty(() => ImageInactive, value); _inactiveBuffer = null; }
        }

        [Browsable(false)]
        public string ImageActiveStream
        {
            get { return Convert.ToBase64String(ActiveBuffer); }
            set { ActiveBuffer = Convert.FromBase64String(value); }
        }

        [Browsable(false)]
        public string ImageInactiveStream
        {
            get { return Convert.ToBase64String(InactiveBuffer); }
            set { InactiveBuffer = Convert.FromBase64String(value); }
        }

        protected byte[] ActiveBuffer
        {
            get
            {
                if (_activeBuffer == null)
                    _activeBuffer = ToBuffer(ImageActive);
                return _activeBuffer;
            }
            set
            {
                // The ImageActive setter nulls _activeBuffer, so the given bytes must be stored
                // after it; swapping these two lines would lose the cache and force a re-encode.
                ImageActive = new Bitmap(new MemoryStream(value));
                _activeBuffer = value;
            }
        }

        protected byte[] InactiveBuffer
        {
            get
            {
                if (_inactiveBuffer == null)
                    _inactiveBuffer = ToBuffer(ImageInactive);
                return _inactiveBuffer;
            }
            set
            {
                // Same order as ActiveBuffer: the image setter clears _inactiveBuffer, then the
                // given bytes become the cache.
                ImageInactive = new Bitmap(new MemoryStream(value));
                _inactiveBuffer = value;
            }
        }

        private static byte[] ToBuffer(Image image)
        {
            MemoryStream m = new MemoryStream();
            image.Save(m, ImageFormat.Png);
            return m.ToArray();
        }

        private void FitSize(Image i)
        {
            float w = i.Size.Width;
            float h = i.Size.Height;
            // Height is scaled to a fixed width of 100: a 200×50 image gives 50*100/200 = 25, so
            // Size becomes 100×25.
            h = h * 100 / w;
            this.Size = new Size(100, (int)h);
        }

        public void LoadFileActive(string fileName)
        {
            // Bytes that are not a readable image make the Bitmap constructor in the buffer setter
            // throw, before FitSize runs.
            ActiveBuffer = File.ReadAllBytes(fileName);
            FitSize(ImageActive);
        }

        public void LoadFileInactive(string fileName)
        {
            InactiveBuffer = File.ReadAllBytes(fileName);
            FitSize(ImageInactive);
        }

        public override ItemControl CreateControl()
        {
            UserReleControl c = new UserReleControl(this);
            return c;
        }
    }
}
