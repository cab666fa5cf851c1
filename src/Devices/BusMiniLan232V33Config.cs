/*
 * Extends the V32 mini LAN 232 bus settings with a check timeout, limited by its attributes to 0
 * through 60000.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    class BusMiniLan232V33Config : BusMiniLan232V32Config
    {
        [ValueMinValue(0)]
        [ValueMaxValue(60000)]
        public int CheckTimeout
        {
            get { return (int)ReadProperty(() => CheckTimeout); }
            set { WriteProperty(() => CheckTimeout, value); }
        }
    }
}
