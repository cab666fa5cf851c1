/*
 * Adds a Link flag to the basic port status. It is kept through ReadProperty and WriteProperty,
 * not in a field.
 */
using Rensatix.Attributes;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace Rensatix.Devices
{
    public class PortFiberStatus : PortBasicStatus
    {
        public PortFiberStatus()
        {
        }

        public bool Link
        {
            // The stored value is cast to bool, so it must hold a bool when read.
            get { return (bool)ReadProperty(() => Link); }
            set { WriteProperty(() => Link, value); }
        }
    }
}
