/*
 * Device item for a computer: its default element is a new ComputerElement, and its picture is the
 * Computer item image.
 */
using System.Drawing;
using Rensatix.Elements;

namespace Rensatix.Items
{
    public class ComputerItem : DeviceItem
    {
        public ComputerItem()
        {
        }

        public override Element CreateDefaultElement()
        {
            return new ComputerElement();
        }

        public override Image Image
        {
            get { return Rensatix.Resources.ItemImages.Computer; }
        }
    }
}
