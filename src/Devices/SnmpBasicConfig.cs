/*
 * SnmpBaseConfig adds nothing to BaseConfig and is the shared base; SnmpSwitchConfig adds a
 * Version value, stored through ReadProperty and shown as radio buttons.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class SnmpBaseConfig : BaseConfig
    {
        public SnmpBaseConfig() : base() { }
    }

    public class SnmpSwitchConfig : SnmpBaseConfig
    {
        [ValueRadioButton]
        public SnmpConfigVersion Version
        {
            get { return ((SnmpConfigVersion)ReadProperty(() => Version)); }
            set { WriteProperty(() => Version, value); }
        }

        public SnmpSwitchConfig() : base() { }
    }
}
