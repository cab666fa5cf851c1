/*
 * Configuration base class marked NoUsbConfig that adds nothing else to BaseConfig.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    [NoUsbConfig()]
    public class SelrovoBaseConfig : BaseConfig
    {
        public SelrovoBaseConfig() : base()
        {
        }
    }
}
