/*
 * A connectable port drawn as a fixed-size image. The image is kept in the property store, so
 * subclasses can swap it in their constructors and call ChangeSize again to match.
 */
using System.Drawing;
using Rensatix.Controls;
using System.Linq.Expressions;
using Rensatix.Resources;
using Rensatix.Elements;
using Rensatix.Settings;
using Rensatix.Attributes;

namespace Rensatix.Items
{
    public class PortItem : ElementItem
    {
        public PortItem()
        {
            Bitmap temp = new Bitmap(10, 10);
            for (int i = 0; i < temp.Width; i++)
            {
                for (int j = 0; j < temp.Height; j++)
                {
                    temp.SetPixel(i, j, Color.Yellow);
                }
            }
            Image = temp;
            Image = ItemImages.PortRs485;
            // The size follows the image. Resizing is blocked only after this line, though
            // ChangeSize would write the size either way.
            ChangeSize(Image.Size);
            IsSizeable = false;
            CanConnect = true;
        }

        /// <summary>
        /// Hides the base Element with a typed view. The getter returns null when the element is
        /// not a PortElement, and the setter accepts only PortElement values.
        /// </summary>
        public new PortElement Element
        {
            get { return base.Element as PortElement; }
            set { base.Element = value; }
        }

        public Image Image
        {
            get { return ReadProperty(() => Image); }
            set { WriteProperty(() => Image, value); }
        }

        public override ItemControl CreateControl()
        {
            PortControl control = new PortControl(this);
            return control;
        }

        public bool CanConnect
        {
            get { return ReadProperty(() => CanConnect); }
            set { WriteProperty(() => CanConnect, value); }
        }
    }
}
