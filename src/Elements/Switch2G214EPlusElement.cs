/*
 * Switch2G214EElement variant that changes only the reported product code.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch2G214EPlusElement : Switch2G214EElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G214EPlus; }
        }
    }
}
