/*
 * A SwitchEElement variant that reports product Device200MRSE6 and two 100Fx ports. It keeps the
 * base class's 100Tx count.
 */
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    class Switch200MRSE6Element : SwitchEElement
    {
        public Switch200MRSE6Element()
        {
        }

        public override ProductIxneren DeviceProduct
        {
            get
            {
                return ProductIxneren.Device200MRSE6;
            }
        }
        public override int TotalPort100Fx
        {
            get
            {
                return 2;
            }
        }
    }
}
