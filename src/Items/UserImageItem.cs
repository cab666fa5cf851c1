/*
 * Keeps a picture both as raw bytes and as a decoded Image, so that it can be stored in project
 * content as a Base64 string. ImageStream converts to and from ImageBuffer, whose setter also
 * rebuilds Image. LoadFile reads a file into both forms and sizes the item to a width of 100.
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
    /// Item that supports user loadable JPEG images serialized within project content.
    /// </summary>
    public class UserImageItem : ImageItem
    {
        byte[] _imageBuffer;

        public UserImageItem()
        {
        }

        [Browsable(false)]
        public string ImageStream
        {
            get
            {
                return Convert.ToBase64String(ImageBuffer, 0, ImageBuffer.Length);
            }
            set
            {
                ImageBuffer = Convert.FromBase64String(value);
            }
        }

        protected byte[] ImageBuffer
        {
            get
            {
                // Encodes the current Image as PNG only when no bytes are held yet, for example
                // the inherited yellow placeholder.
                if (_imageBuffer == null)
                {
                    MemoryStream m = new MemoryStream();
                    Image.Save(m, ImageFormat.Png);
                    _imageBuffer = m.ToArray();
                }
                return _imageBuffer;
            }
            set
            {
                _imageBuffer = value;
                // The MemoryStream is left open because a GDI+ Bitmap built from a stream needs
                // that stream to stay readable for the bitmap's lifetime.
                Image = new Bitmap(new MemoryStream(_imageBuffer));
            }
        }

        public void LoadFile(string fileName)
        {
            Image i = new Bitmap(fileName);
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            int length = (int)fs.Length;
            byte[] buffer = new byte[length];
            fs.Read(buffer, 0, length);
            fs.Close();
            ImageBuffer = buffer;

            float w, h;
            w = i.Size.Width;
            h = i.Size.Height;
            // Keeps the aspect ratio at a width of 100. For a 400×300 picture, h = 300 * 100 / 400
            // = 75, so Size becomes 100×75.
            h = h * 100 / w;
            this.Size = new Size(100, (int) h);
            this.Image = i;
        }


        public override ItemControl CreateControl()
        {
            UserImageControl cc = new UserImageControl(this);
            return cc;
        }
    }
}
