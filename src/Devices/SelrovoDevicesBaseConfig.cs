/*
 * Configuration base marked NoUsbConfig that adds no members to BaseConfig.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    [NoUsbConfig()]
    public class SelrovoDevicesBaseConfig : BaseConfig
    {
        public SelrovoDevicesBaseConfig() : base()
        {
        }
    }
}
