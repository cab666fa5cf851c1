/*
 * Adds nothing to PortRateBaseConfig, and PortRateIn6097Config derives from it.
 */
namespace Rensatix.Devices
{
    public class PortRateInBaseConfig : PortRateBaseConfig
    {
        public PortRateInBaseConfig()
        {
        }
    }
}
