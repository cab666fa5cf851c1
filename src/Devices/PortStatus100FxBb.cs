/*
 * Adds nothing to PortStatus100Fx and only gives that status its own type.
 */
namespace Rensatix.Devices
{
    public class PortStatus100FxBb : PortStatus100Fx
    {
        public PortStatus100FxBb()
        {
        }
    }
}
