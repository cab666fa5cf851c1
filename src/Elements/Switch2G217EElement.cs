/*
 * E-series switch with seven 100Tx, one 1000T and two 1000X ports. After the base creates the
 * ports, the gigabit ones are renamed so their numbering continues from P9.
 */
using System.Linq;
using Rensatix.Devices;

namespace Rensatix.Elements
{
    /// <summary>
    /// 2G-2.1.7.E: porty P1..P7 (100Tx), P8 jen napájí (PoE), P9 (1000T), P10 a P11 (1000X)
    /// </summary>
    public class Switch2G217EElement : SwitchEElement
    {
        public Switch2G217EElement()
        {
        }

        public override ProductIxneren DeviceProduct
        {
            get { return ProductIxneren.Device2G217E; }
        }

        public override int TotalPort100Tx
        {
            get { return 7; }
        }

        public override int TotalPort1000T
        {
            get { return 1; }
        }

        public override int TotalPort1000X
        {
            get { return 2; }
        }

        protected override void CreatePorts()
        {
            base.CreatePorts();

            // With one 1000T and two 1000X ports this gives P9, then P10 and P11. Copper ports are
            // always numbered before fiber ones, whatever their order in Ports.
            int i = 9;
            foreach (Port1000TElement p in Ports.OfType<Port1000TElement>())
            {
                p.Name = string.Format("P{0}", i++);
            }
            foreach (Port1000XElement p in Ports.OfType<Port1000XElement>())
            {
                p.Name = string.Format("P{0}", i++);
            }
        }
    }
}
