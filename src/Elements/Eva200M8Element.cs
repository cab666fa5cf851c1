/*
 * An Ixneren element for the EVA8 product that reports it can be restarted. It builds two fiber
 * ports and one RS485 port.
 */
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
    public class Eva200M8Element : IxnerenElement
    {
        public Eva200M8Element()
        {
            Name = "EVA8";
        }

        public override bool CanRestart
        {
            get
            {
                return true;
            }
        }

        protected override void CreatePorts()
        {
            // Makes P4 and P5. P4 gets wavelength value 0 and P5 gets value 1. They are added
            // before the RS485 port, so Ports holds P4, P5, RS485 in that order.
            for (int i = 0; i < 2; i++)
            {
                PortFiberElement p = new Port100FxElement();
                p.SetWavelength((PortFiberWavelength)(i == 0 ? 0 : 1));

                p.Name = string.Format("P{0}", i + 4);
                Ports.Add(p);
            }

            PortElement p485 = new PortRs485Element();
            p485.Name = "RS485";
            Ports.Add(p485);
        }


        public override ProductIxneren DeviceProduct
        {
            get
            {
                return ProductIxneren.Device200MEva8;
            }
        }
    }
}
