/*
 * Syslog settings that add a single enable flag to SyslogBaseConfig.
 */
namespace Rensatix.Devices
{
    public class SyslogV01Config : SyslogBaseConfig
    {
        public bool Enabled
        {
            get { return (bool)ReadProperty(() => Enabled); }
            set { WriteProperty(() => Enabled, value); }
        }
    }
}
