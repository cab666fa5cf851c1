/*
 * Switch element classes. Each reports a product identifier and per-type port totals, and one
 * class also builds an explicit port list. Switch200M214EPlusElement only overrides the totals and
 * product. Switch2G6S116EElement builds a 23-port list in CreatePorts, and its F variant inherits
 * that list and changes only the product.
 */
namespace Rensatix.Elements
{
    public class Switch200M214EPlusElement : SwitchEElement
    {
        public Switch200M214EPlusElement()
            : base()
        {
        }

        public override Rensatix.Devices.ProductIxneren DeviceProduct
        {
            get { return Devices.ProductIxneren.Device200M214EPlus; }
        }


        /// <summary>
        /// Together with TotalPort1000T and TotalPort100Fx this adds up to 4 + 1 + 2 = 7 ports.
        /// TotalPort1000X is not overridden and keeps the base value.
        /// </summary>
        public override int TotalPort100Tx
        {
            get
            {
                return 4;
            }
        }

        public override int TotalPort1000T
        {
            get { return 1; }
        }

        public override int TotalPort100Fx
        {
            get { return 2; }
        }
    }

    public class Switch2G6S116EElement : SwitchEElement
    {
        public Switch2G6S116EElement()
            : base()
        {
        }

        /// <summary>
        /// Ports are added in this order: P1-P8, G1-G2, P9-P16, G3-G4, G5-G6, G7. List position
        /// therefore does not follow the name numbering.
        /// </summary>
        protected override void CreatePorts()
        {
            for (int i = 0; i < 8; i++)
            {
                PortElement p = new Port100TxElement();
                (p as Port100TxElement).Poe = true;
                p.Name = string.Format("P{0}", i + 1);
                Ports.Add(p);
            }
            // These SFP ports get Base1000T set explicitly.
            for (int i = 0; i < 2; i++)
            {
                PortSfpElement p = new PortSfpElement();
                p.Module = PortSfpModule.Base1000T;
                p.Name = string.Format("G{0}", i + 1);
                Ports.Add(p);
            }
            // i + 1 + 8 continues the numbering at P9 through P16.
            for (int i = 0; i < 8; i++)
            {
                PortElement p = new Port100TxElement();
                (p as Port100TxElement).Poe = true;
                p.Name = string.Format("P{0}", i + 1 + 8);
                Ports.Add(p);
            }
            // i + 2 + 1 gives G3 and G4, continuing after G1 and G2.
            for (int i = 0; i < 2; i++)
            {
                PortSfpElement p = new PortSfpElement();
                p.Module = PortSfpModule.Base1000T;
                p.Name = string.Format("G{0}", i + 2 + 1);
                Ports.Add(p);
            }
            // No module is assigned here, so G5 and G6 keep whatever Module a new PortSfpElement
            // starts with.
            for (int i = 0; i < 2; i++)
            {
                PortElement p = new PortSfpElement();
                p.Name = string.Format("G{0}", i + 5);
                Ports.Add(p);
            }
            // A single copper gigabit port, named G7.
            for (int i = 0; i < 1; i++)
            {
                PortElement p = new Port1000TElement();
                p.Name = string.Format("G{0}", i + 7);
                Ports.Add(p);
            }
        }

        public override Rensatix.Devices.ProductIxneren DeviceProduct
        {
            get { return Devices.ProductIxneren.Device2G6S116E; }
        }


        /// <summary>
        /// These totals are overridden independently of the ports that CreatePorts adds.
        /// </summary>
        public override int TotalPort100Tx
        {
            get
            {
                return 0;
            }
        }

        public override int TotalPort1000T
        {
            get { return 0; }
        }

        public override int TotalPort1000X
        {
            get { return 0; }
        }
    }

    /// <summary>
    /// Uses the same port list as the E model; only DeviceProduct differs.
    /// </summary>
    public class Switch2G6S116FElement : Switch2G6S116EElement
    {
        public Switch2G6S116FElement()
            : base()
        {
        }

        public override Rensatix.Devices.ProductIxneren DeviceProduct
        {
            get { return Devices.ProductIxneren.Device2G6S116F; }
        }

    }
}
