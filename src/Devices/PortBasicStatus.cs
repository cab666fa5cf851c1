/*
 * Adds no members of its own; it is the middle level between PortBaseStatus and the concrete port
 * statuses.
 */
using Rensatix.Attributes;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace Rensatix.Devices
{
    public class PortBasicStatus : PortBaseStatus
    {
        public PortBasicStatus() 
        {
        }
        }
}
