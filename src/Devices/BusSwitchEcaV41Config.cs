/*
 * Holds the mode, speed and data-bit settings of a switch bus as typed properties, stored through
 * ReadProperty and WriteProperty from BusBaseConfig.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusSwitchEcaV41Config : BusBaseConfig
    {
        public BusModeSwitchEcaV24 Mode
        {
            get { return (BusModeSwitchEcaV24)ReadProperty(() => Mode); }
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
    }
}
