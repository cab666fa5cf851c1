/*
 * Declares the port counts of switch elements, each tied to its ProductIxneren value. Derived
 * products override only what differs. Switch2G201EElement keeps the two 1000X ports of
 * Switch2G214EElement. Switch2G018ECElement changes only the product, so it also reports
 * CanRestart false and eight 100Tx ports.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch2G214EElement : SwitchEElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G214E; }
        }

        public override int TotalPort100Tx { get { return 4; } }
        public override int TotalPort1000T { get { return 1; } }
        public override int TotalPort1000X { get { return 2; } }   
    }

    public class Switch2G201EElement : Switch2G214EElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G201E; }
        }

        /// <summary>
        /// One 100Tx port and no 1000T port; the TotalPort1000X value of 2 is inherited.
        /// </summary>
        public override int TotalPort100Tx { get { return 1; } }
        public override int TotalPort1000T { get { return 0; } }
    }

    public class Switch200M214EElement : SwitchEElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device200M214E; }
        }

        public override int TotalPort100Tx { get { return 4; } }
        public override int TotalPort1000T { get { return 1; } }
        /// <summary>
        /// Counts 100Fx ports instead of overriding TotalPort1000X.
        /// </summary>
        public override int TotalPort100Fx { get { return 2; } }
    }

    public class Switch2G018EElement : SwitchEElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G018E; }
        }

        /// <summary>
        /// Restart is disabled for this product and for Switch2G018ECElement.
        /// </summary>
        public override bool CanRestart { get { return false; } }
        public override int TotalPort100Tx { get { return 8; } }
        public override int TotalPort1000T { get { return 1; } }
    }

    public class Switch2G018ECElement : Switch2G018EElement
    {
        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G018EC; }
        }
    }
    
}
