/*
 * Holds one device model's serial bus settings as typed properties. Each getter casts whatever
 * ReadProperty returns for that property, and each setter passes the value to WriteProperty, so
 * storage and change handling stay in BusBaseConfig.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusMiniLan485V32Config : BusBaseConfig
    {
        public BusModeLan485MiniV29 Mode
        {
            get { return (BusModeLan485MiniV29)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }
        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }
        /// <summary>
        /// The attributes declare an inclusive range of 5 to 9 for DataBits.
        /// </summary>
        [ValueMinValue(5), ValueMaxValue(9)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
        public BusParity Parity
        {
            get { return (BusParity)ReadProperty(() => Parity); }
            set { WriteProperty(() => Parity, value); }
        }
        public BusStopBits StopBits
        {
            get { return (BusStopBits)ReadProperty(() => StopBits); }
            set { WriteProperty(() => StopBits, value); }
        }
        /// <summary>
        /// The attributes declare an inclusive range of 0 to 60000.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(60000)]
        public int CheckTimeout
        {
            get { return (int)ReadProperty(() => CheckTimeout); }
            set { WriteProperty(() => CheckTimeout, value); }
        }
    }
}
