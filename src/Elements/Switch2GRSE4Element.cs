/*
 * E-series switch class, internal to its assembly, that sets one 1000X port and its own product
 * code; the other counts come from SwitchEElement.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    class Switch2GRSE4Element : SwitchEElement
    {
        public Switch2GRSE4Element()
        {

        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2GRSE4; }
        }

        public override int TotalPort1000X
        {
            get
            {
                return 1;
            }
        }
    }
}
