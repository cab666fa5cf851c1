/*
 * Bus settings for the Rse V41 switch on top of BusBaseConfig. Each property hands a lambda naming
 * itself to the base ReadProperty or WriteProperty and casts the value it reads back. Mode reuses
 * the Rse V22 enum, and DataBits carries bounds of 5 to 9.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    class BusSwitchRseV41Config : BusBaseConfig
    {
        public BusModeSwitchRseV22 Mode
        {
            get { return (BusModeSwitchRseV22)ReadProperty(() => Mode); }
            set { WriteProperty(() => Mode, value); }
        }

        public BusSpeed57k6 Speed
        {
            get { return (BusSpeed57k6)ReadProperty(() => Speed); }
            set { WriteProperty(() => Speed, value); }
        }

        [ValueMaxValue(9), ValueMinValue(5)]
        public int DataBits
        {
            get { return (int)ReadProperty(() => DataBits); }
            set { WriteProperty(() => DataBits, value); }
        }
    }
}
