/*
 * Abstract slot of a modular device. Its constructor fills Ports from the four virtual port counts
 * in a fixed order: 1000T copper, 100Tx copper, 100Fx fiber, then 1000X fiber. UpdatePortNames
 * later labels those ports by slot position. The counts are read inside the base constructor,
 * before any derived constructor body runs, so overrides must return values that do not depend on
 * fields of the derived class.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml.Serialization;

namespace Rensatix.Elements
{
    /// <summary>
    /// Slot (modul) přístroje Backbone: nejvýše pět portů, optické porty jsou na konci
    /// </summary>
    public abstract class SlotBase
    {
        private PortElementCollection _ports = new PortElementCollection();

        public SlotBase()
        {
            int i;
            for (i = 0; i < TotalPort1000T; i++)
                Ports.Add(new Port1000TElement());
            for (i = 0; i < TotalPort100Tx; i++)
                Ports.Add(new Port100TxElement());

            PortFiberElement f;
            for (i = 0; i < TotalPort100Fx; i++)
            {
                f = new Port100FxElement();
                // Even indices get 1310 and odd ones 1550, so two fiber ports become 1310 then
                // 1550; i restarts at 0 for the 1000X loop, so the alternation starts again at
                // 1310 there.
                f.SetWavelength((i % 2 == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                Ports.Add(f);
            }
            for (i = 0; i < TotalPort1000X; i++)
            {
                f = new Port1000XElement();
                f.SetWavelength((i % 2 == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                Ports.Add(f);
            }
        }

        public virtual int TotalPort100Tx { get { return 0; } }
        public virtual int TotalPort1000T { get { return 0; } }
        public virtual int TotalPort1000X { get { return 0; } }
        public virtual int TotalPort100Fx { get { return 0; } }

        public abstract string SlotName { get; }
        public abstract string ProductName { get; }

        [Browsable(false)]
        public virtual Image PanelImage { get { return null; } }

        /// <summary>
        /// Porty slotu (ukládají se s přístrojem)
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        public PortElementCollection Ports
        {
            get { return _ports; }
        }

        /// <summary>
        /// Pojmenuje porty podle pozice slotu: S1/P1.., optické porty končí na P5
        /// </summary>
        public void UpdatePortNames(int slot)
        {
            int copper = 1;
            // Fiber numbers are counted back from 5 so that the last fiber port is P5. For
            // example, in slot 0 with three copper and two fiber ports, copper gets S1/P1 to
            // S1/P3, fiber starts at 6 - 2 = 4 and gets S1/P4 and S1/P5.
            int fiber = 6 - Ports.OfType<PortFiberElement>().Count();
            foreach (PortElement p in Ports)
            {
                // The post-increment hands out the current number and then advances that kind's
                // counter, so copper and fiber numbers run independently in list order.
                int n = (p is PortFiberElement) ? fiber++ : copper++;
                p.Name = string.Format("S{0}/P{1}", slot + 1, n);
            }
        }
    }
}
