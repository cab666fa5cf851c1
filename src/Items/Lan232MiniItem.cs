/*
 * Device item for a Lan232MiniElement. It creates that element by default and draws with the
 * generic switch image, leaving layout and behaviour to DeviceItem.
 */
using System.Drawing;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Items
{
    public class Lan232MiniItem : DeviceItem
    {
        public Lan232MiniItem() { }
        public Lan232MiniItem(Lan232MiniElement sel)
            : base(sel) { }

        public override Element CreateDefaultElement()
        {
            return new Lan232MiniElement();
        }

        public override System.Drawing.Image Image
        {
            get { return ItemImages.Switch; }
        }
    }
}
