/*
 * Empty PortBaseConfig subclass with only a do-nothing parameterless constructor.
 */
namespace Rensatix.Devices
{
    public class PortPriorityBaseConfig : PortBaseConfig
    {
        public PortPriorityBaseConfig()
        {
        }
    }
}
