/*
 * A device item that creates a RecorderElement when constructed. It shows the recorder image and
 * uses a plain DeviceControl as its control.
 */
using System.Drawing;

namespace Rensatix.Items
{
    public class RecorderItem : DeviceItem
    {
        public RecorderItem()
        {
            Element = new Rensatix.Elements.RecorderElement();
        }

        public override Image Image
        {
            get { return Rensatix.Resources.ItemImages.Recorder; }
        }

        public override Controls.ItemControl CreateControl()
        {
            // The control keeps a reference to this item.
            Controls.DeviceControl dc = new Controls.DeviceControl(this);
            return dc;
        }
    }
}
