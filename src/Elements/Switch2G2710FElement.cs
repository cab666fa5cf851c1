/*
 * E-series switch whose CreatePorts replaces the base port creation entirely. It adds seven 100Fx
 * ports, two 1000X ports and one 1000T port, numbered P1 to P10 in that order, then an RS485 port.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
    /// <summary>
    /// 2G-2.7.1.0.F: porty P1..P7 (100Fx), P8 a P9 (1000X), P10 (1000T)
    /// </summary>
    public class Switch2G2710FElement : SwitchEElement
    {
        public Switch2G2710FElement()
        {
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G2710F; }
        }

        public override int TotalPort1000T
        {
            get { return 1; }
        }

        public override int TotalPort1000X
        {
            get { return 2; }
        }

        public override int TotalPort100Fx
        {
            get { return 7; }
        }

        protected override void CreatePorts()
        {
            // base.CreatePorts is not called, so every port, RS485 included, is added in this
            // method.
            int i;
            int n = 1;
            PortFiberElement f;
            for (i = 0; i < TotalPort100Fx; i++)
            {
                f = new Port100FxElement();
                // Wavelengths alternate within each group starting at Tx1310: P1..P7 get 1310,
                // 1550, 1310 and so on, ending with 1310 at P7. The 1000X group restarts at 1310
                // for P8 and 1550 for P9.
                f.SetWavelength((i % 2 == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                f.Name = string.Format("P{0}", n++);
                Ports.Add(f);
            }
            for (i = 0; i < TotalPort1000X; i++)
            {
                f = new Port1000XElement();
                f.SetWavelength((i % 2 == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                f.Name = string.Format("P{0}", n++);
                Ports.Add(f);
            }
            for (i = 0; i < TotalPort1000T; i++)
            {
                PortElement pt = new Port1000TElement();
                pt.Name = string.Format("P{0}", n++);
                Ports.Add(pt);
            }

            PortElement p485 = new PortRs485Element();
            p485.Name = "RS485";
            Ports.Add(p485);
        }
    }
}
