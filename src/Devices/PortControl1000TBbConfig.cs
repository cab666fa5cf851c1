/*
 * Port settings that add to PortControlTwistConfig a power-down flag, six advertise flags covering
 * 1000, 100 and 10 in full and half duplex, and a forced speed. Each property stores and fetches
 * its value through the base class's ReadProperty and WriteProperty, keyed by the property
 * expression. Each getter casts the stored object to the declared type.
 */
namespace Rensatix.Devices
{
    public class PortControl1000TBbConfig : PortControlTwistConfig
    {
        public bool PowerDown
        {
            get { return (bool)ReadProperty(() => PowerDown); }
            set { WriteProperty(() => PowerDown, value); }
        }


        public bool Advertise1000Fdx
        {
            get { return (bool)ReadProperty(() => Advertise1000Fdx); }
            set { WriteProperty(() => Advertise1000Fdx, value); }
        }


        public bool Advertise1000Hdx
        {
            get { return (bool)ReadProperty(() => Advertise1000Hdx); }
            set { WriteProperty(() => Advertise1000Hdx, value); }
        }


        public bool Advertise100Fdx
        {
            get { return (bool)ReadProperty(() => Advertise100Fdx); }
            set { WriteProperty(() => Advertise100Fdx, value); }
        }


        public bool Advertise100Hdx
        {
            get { return (bool)ReadProperty(() => Advertise100Hdx); }
            set { WriteProperty(() => Advertise100Hdx, value); }
        }


        public bool Advertise10Fdx
        {
            get { return (bool)ReadProperty(() => Advertise10Fdx); }
            set { WriteProperty(() => Advertise10Fdx, value); }
        }


        public bool Advertise10Hdx
        {
            get { return (bool)ReadProperty(() => Advertise10Hdx); }
            set { WriteProperty(() => Advertise10Hdx, value); }
        }


        /// <summary>
        /// ForcedSpeed takes a PortSpeed1000T value, so the stored object must be of that enum type
        /// for the getter's cast to succeed.
        /// </summary>
        public PortSpeed1000T ForcedSpeed
        {
            get { return (PortSpeed1000T)ReadProperty(() => ForcedSpeed); }
            set { WriteProperty(() => ForcedSpeed, value); }
        }
    }
}
