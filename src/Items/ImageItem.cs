/*
 * A workspace item that shows a bitmap. The constructor gives it a 10×10 solid yellow placeholder,
 * and CreateControl returns an ImageControl bound to this item to display it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using Rensatix.Controls;
using Rensatix.Filters;

namespace Rensatix.Items
{
    /// <summary>
    /// Static image item with no connectivity.
    /// </summary>
    public class ImageItem : WorkspaceItem
    {
        public ImageItem()
        {
            Bitmap b = new Bitmap(10, 10);
            for (int i=0; i<b.Width; i++)
            {
                for (int j = 0; j < b.Height; j++)
                {
                    b.SetPixel(i, j, Color.Yellow);
                }
            }
            Image = b;
 
        }


        /// <summary>
        /// Left out of XML serialization and property browsing. The value is stored through the
        /// base class's ReadProperty and WriteProperty, which are passed an expression naming this
        /// property.
        /// </summary>
        [XmlIgnore]
        [Browsable(false)]
        public Image Image
        {
            get { return (Image) ReadProperty(() => Image); }
            set { WriteProperty(() => Image, value); }
        }


        public override ItemControl CreateControl()
        {
            ImageControl cc = new ImageControl(this);
            return cc;
        }
    }
}
