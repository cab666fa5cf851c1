/*
 * Empty PortBaseConfig subclass with only a do-nothing parameterless constructor.
 */
namespace Rensatix.Devices
{
    public class PortRateBaseConfig : PortBaseConfig
    {
        public PortRateBaseConfig()
        {
        }
    }
}
