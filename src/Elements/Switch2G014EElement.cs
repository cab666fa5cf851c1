/*
 * A variant of the Switch2G214E element that changes only the product id and reports zero 1000X
 * ports.
 */
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    public class Switch2G014EElement : Switch2G214EElement
    {
        public Switch2G014EElement()
        {
        }

        public override ProductIxneren DeviceProduct
        {
            get
            {
                return ProductIxneren.Device2G014E;
            }
        }
        public override int TotalPort1000X
        {
            get
            {
                return 0;
            }
        }

    }
}
