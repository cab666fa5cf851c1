/*
 * Declares a distinct port status type that keeps all PortFiberStatus behaviour unchanged.
 */
using Rensatix.Attributes;

namespace Rensatix.Devices
{
    public class PortStatus1000X : PortFiberStatus
    {
        public PortStatus1000X() : base()
        {
        }
    }
}
