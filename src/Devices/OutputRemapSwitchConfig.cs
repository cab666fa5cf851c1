/*
 * Switch output remap settings that add two RemapExpOffsetMode entries, IpWatchdog and PortActive,
 * each kept through the inherited property store.
 */
namespace Rensatix.Devices
{
    public class OutputRemapSwitchConfig : OutputRemapBaseConfig
    {
        public RemapExpOffsetMode IpWatchdog
        {
            get { return (RemapExpOffsetMode)ReadProperty(() => IpWatchdog ); }
            set { WriteProperty(() => IpWatchdog, value); }
        }

        public RemapExpOffsetMode PortActive
        {            
            get { return (RemapExpOffsetMode)ReadProperty(() =>  PortActive ); }
            set { WriteProperty(() => PortActive, value); }
        }
    }
}
