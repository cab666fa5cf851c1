/*
 * Holds one switch model's bus settings: mode, expansion map, speed and data bits. Each property
 * is kept through ReadProperty/WriteProperty, and CfgCreatorBusSwitchEV20 binds each one to a
 * device programming object.
 */
using Rensatix.Attributes;


namespace Rensatix.Devices
{
    public class BusSwitchEV20Config : BusBaseConfig
    {
        public BusModeSwitchEV20 Mode { get { return (BusModeSwitchEV20)ReadProperty(() => Mode); } set { WriteProperty(() => Mode, value); } }
        public BusDevExpcMap DevExpcMap { get { return (BusDevExpcMap)ReadProperty(() => DevExpcMap); } set { WriteProperty(() => DevExpcMap, value); } }
        public BusSpeed57k6 Speed { get { return (BusSpeed57k6)ReadProperty(() => Speed); } set { WriteProperty(() => Speed, value); } }
        /// <summary>
        /// DataBits is held to 5 through 9 by these attributes, and the creator maps it to global
        /// code 0x5.
        /// </summary>
        [ValueMaxValue(9)]
        [ValueMinValue(5)]
        public int DataBits { get { return (int)ReadProperty(() => DataBits); } set { WriteProperty(() => DataBits, value); } }
    }
}
