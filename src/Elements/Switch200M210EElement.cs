/*
 * Switch200M214EElement variant that reports zero 100Tx ports and its own product code and keeps
 * the other counts.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch200M210EElement : Switch200M214EElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device200M210E; }
        }

        public override int TotalPort100Tx { get { return 0; } }
    }
}
