/*
 * Defines a Lan485Element variant with its own display name and product code. It marks its first
 * port as ignored and allows restart.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Lan232MiniElement : Lan485Element
    {
        public Lan232MiniElement()
        {
            Name = Resources.TextStrings.Lan232MiniElement;
            Ports[0].Status = PortStatus.Ignore;
        }

        public override bool CanRestart { get { return true; } }
        public override ProductIxneren DeviceProduct { get { return ProductIxneren.DeviceLan232Mini; } }
    }
}
