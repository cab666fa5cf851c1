/*
 * Keeps the port counts of its base element (four 100Tx, two 1000X) and reports Device2G204ECB
 * instead.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch2G204ECBElement : Switch2G204ECAElement
    {
        public Switch2G204ECBElement()
        {

        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G204ECB; }
        }

    }
}
