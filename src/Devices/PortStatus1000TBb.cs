/*
 * Adds nothing to PortStatus1000T. It inherits Speed and the Link, AnDone and Mdi flags.
 */
namespace Rensatix.Devices
{
    public class PortStatus1000TBb : PortStatus1000T
    {
        public PortStatus1000TBb()
        {
        }
    }
}
