using System.Drawing.Drawing2D;
using System.Drawing.Design;
using Rensatix.Attributes;
using System.ComponentModel;
using Rensatix.Devices;
using System.Xml.Serialization;
using System.Resources;
using Rensatix.Resources;
using Rensatix.Forms;
using System.Windows.Forms;
using ZedGraph;


namespace Rensatix.Elements
{
    /// <summary>
    /// clasa abstracta pentru elementele din monitoring reprezentand toate switch-urile de pe retea
    /// modelul've va mosteni toate propietatile specifice retelei
    /// de aici vor mosteni toate switch-urile,numotube-urile,adam-urile ..etc
    /// in fiecare va avea propriul desen unic
    /// contine si propiul DeviceIxneren pt interfatarea cu fiecare in parte si a realiza comunicarea
    /// </summary>
    public abstract class SwitchElement : IxnerenElement
    {
        public SwitchElement()
        {
            // The default display name comes from the resource string. Subclasses may replace it.
            Name = TextStrings.Switch;
        }

        /// <summary>
        /// da numarul total de porturi de tip RJ45
        /// error level:100M
        /// </summary>
        [Browsable(false)]
        public virtual int TotalPort100Tx
        {
            // Every count defaults to 0, so a model overrides only the port types it has. The loop
            // for any other type adds nothing.
            get { return 0; }
        }

        /// <summary>
        /// da numarul total de porturi de tip RJ45
        /// error level:1000M
        /// </summary>
        [Browsable(false)]
        public virtual int TotalPort1000T
        {
            get { return 0; }
        }

        /// <summary>
        /// da numarul total de porturi de tip SFP
        /// </summary>
        [Browsable(false)]
        public virtual int TotalPort1000X
        {
            get { return 0; }
        }

        /// <summary>
        /// da numarul total de porturi fiber
        /// </summary>
        [Browsable(false)]
        public virtual int TotalPort100Fx
        {
            get { return 0; }
        }
        /// <summary>
        /// create ports
        /// </summary>
        protected override void CreatePorts()
        {
            // Ports are added in a fixed order: 100Tx, then 1000T, then 100Fx, then 1000X. Indexes
            // in Ports follow this order. 100Tx ports are always named from P1.
            int i;
            PortElement pt;
            for (i = 0; i < TotalPort100Tx; i++)
            {
                pt = new Port100TxElement();
                pt.Name = string.Format("P{0}", i + 1);
                Ports.Add(pt);
            }
            for (i = 0; i < TotalPort1000T; i++)
            {
                pt = new Port1000TElement();
                // A 1000T port's starting number depends on the model: P9 for Switch2G018E, P1 for
                // Switch2G230E, and P5 otherwise. For example, with i = 0 the default is P5.
                if (this is Switch2G018EElement)
                    pt.Name = string.Format("P{0}", i + 9);
                else if (this is Switch2G230EElement)
                    pt.Name = string.Format("P{0}", i + 1);
                else
                    pt.Name = string.Format("P{0}", i + 5);
                Ports.Add(pt);
            }
            PortFiberElement f;
            for (i = 0; i < TotalPort100Fx; i++)
            {
                f = new Port100FxElement();
                // These are 'is' checks, so a subclass of a listed model takes that model's
                // branch. Check order matters when models share a base.
                if (this is Switch200MRSE4Element)
                {
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1310);
                    f.Name = string.Format("P{0}", i + 5);
                }
                else if (this is Switch200MRSE5Element)
                {
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1550);
                    f.Name = string.Format("P{0}", i + 5);
                }
                else if (this is Switch200MRSE6Element)
                {
                    (f as PortFiberElement).SetWavelength((i == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                    // This branch starts at P4, so its two ports become P4 (1310) and P5 (1550).
                    f.Name = string.Format("P{0}", i + 4);
                }
                else if (this is Switch200M104EW4Element)
                {
                    // (i + 4) + 1 equals i + 5, so the first fiber port is P5.
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1310);
                }
                else if (this is Switch200M104EW4PoeElement)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1310);
                }
                else if (this is Switch200M104EW5Element)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1550);
                }
                else if (this is Switch200M104EW5PoeElement)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1550);
                }
                else
                {
                    (f as PortFiberElement).SetWavelength((i == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                    f.Name = string.Format("P{0}", i + 6);
                }
                Ports.Add(f);
            }
            for (i = 0; i < TotalPort1000X; i++)
            {
                f = new Port1000XElement();
                // SFP ports follow the same per-model rules as the 100Fx loop above. A model with
                // counts in both loops gets names from both.
                if (this is Switch2GRSE4Element)
                {
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1310);
                    f.Name = string.Format("P{0}", i + 5);
                }
                else if (this is Switch2GRSE5Element)
                {
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1550);
                    f.Name = string.Format("P{0}", i + 5);
                }
                else if (this is Switch2GRSE6Element)
                {
                    (f as PortFiberElement).SetWavelength((i == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                    f.Name = string.Format("P{0}", i + 4);
                }
                else if (this is Switch2G230EElement)
                {
                    // This name continues after the copper ports, which start at P1 for this
                    // model. With TotalPort1000T = 4, the first SFP port is P5.
                    f.Name = string.Format("P{0}", i + this.TotalPort1000T+1);
                    (f as PortFiberElement).SetWavelength((i == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                }
                else if (this is Switch2G104EW4Element)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1310);
                }
                else if (this is Switch2G104EW4PoeElement)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1310);
                }
                else if (this is Switch2G104EW5Element)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1550);
                }
                else if (this is Switch2G104EW5PoeElement)
                {
                    f.Name = string.Format("P{0}", (i + 4) + 1);
                    (f as PortFiberElement).SetWavelength(PortFiberWavelength.Tx1550);
                }
                else
                {
                    // The default starts at P6, so i = 0 gives P6 at 1310 and i = 1 gives P7 at
                    // 1550.
                    f.Name = string.Format("P{0}", i + 6);
                    (f as PortFiberElement).SetWavelength((i == 0) ? PortFiberWavelength.Tx1310 : PortFiberWavelength.Tx1550);
                }
                Ports.Add(f);
            }
        }
    }
}
