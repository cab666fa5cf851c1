/*
 * The 100Fx fiber port status type; it inherits Link and Key unchanged from its bases.
 */
using Rensatix.Attributes;
using System.Xml.Serialization;
using System.Net.Sockets;


namespace Rensatix.Devices
{
    public class PortStatus100Fx : PortFiberStatus
    {
        public PortStatus100Fx()
        {
        }
    }
}
