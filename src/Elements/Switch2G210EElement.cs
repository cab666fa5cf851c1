/*
 * Switch2G214EElement variant with no 100Tx ports and its own product code; the other port counts
 * come from the base.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch2G210EElement : Switch2G214EElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G210E; }
        }

        public override int TotalPort100Tx { get { return 0; } }
    }
}
