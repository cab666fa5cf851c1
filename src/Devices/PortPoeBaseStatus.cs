/*
 * Adds nothing to PortBaseStatus, and PortPoe2384Status derives from it.
 */
namespace Rensatix.Devices
{
    public class PortPoeBaseStatus : PortBaseStatus
    {
        public PortPoeBaseStatus()
        {
        }
    }
}
