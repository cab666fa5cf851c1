/*
 * Defines a port element that accepts a connection only to another PortRs485Element or a subclass
 * of it.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class PortRs485Element : PortElement
    {
        public override bool CanConnect(PortElement pel)
        {
            if (pel is PortRs485Element) return true;
            else return false;
        }

        public PortRs485Element()
        {
        }
    }
}
