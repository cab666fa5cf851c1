/*
 * Switch element that reports product Device2G204ECA, with four 100Tx ports and two 1000X ports;
 * Switch2G204ECBElement inherits these counts.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch2G204ECAElement : SwitchEElement
    {
        public Switch2G204ECAElement()
        {
            
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G204ECA; }
        }

        public override int TotalPort100Tx
        {
            get
            {
                return 4;
            }
        }

        public override int TotalPort1000X
        {
            get
            {
                return 2;
            }
        }
    }
}
