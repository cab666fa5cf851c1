/*
 * Adds nothing to PortStatus100Tx. It inherits Speed and the Link, AnDone and Mdi flags.
 */
namespace Rensatix.Devices
{
    public class PortStatus100Tx6S : PortStatus100Tx
    {
        public PortStatus100Tx6S()
        {
        }
    }
}
