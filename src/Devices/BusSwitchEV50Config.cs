/*
 * Holds a bus switch's mode, speed, data bits and check timeout, each stored through the base
 * ReadProperty and WriteProperty.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class BusSwitchEV50Config : BusBaseConfig
    {
        public BusModeSwitchEV50 Mode { get => (BusModeSwitchEV50)ReadProperty(() => Mode); set => WriteProperty(() => Mode, value); }
        public BusSpeed57k6 Speed { get => (BusSpeed57k6)ReadProperty(() => Speed); set => WriteProperty(() => Speed, value); }
        /// <summary>
        /// Data bits are limited to 5 through 9.
        /// </summary>
        [ValueMaxValue(9), ValueMinValue(5)]
        public int DataBits { get => (int)ReadProperty(() => DataBits); set => WriteProperty(() => DataBits, value); }
        /// <summary>
        /// The check timeout is limited to 0 through 60000.
        /// </summary>
        [ValueMinValue(0), ValueMaxValue(60000)]
        public int CheckTimeout { get => (int)ReadProperty(() => CheckTimeout); set => WriteProperty(() => CheckTimeout, value); }
        public BusSwitchEV50Config()
            : base()
        { }
    }

}
