/*
 * Adds nothing to PortBaseConfig, and PortAtuBbConfig derives from it.
 */
namespace Rensatix.Devices
{
    public class PortAtuBaseConfig : PortBaseConfig
    {
        public PortAtuBaseConfig()
        {
        }
    }
}
