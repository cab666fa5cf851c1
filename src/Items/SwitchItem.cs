/*
 * Draws switches as device items whose port children are laid out from the element's port list.
 * Whenever the element changes, ElementUpdated clears the child items and picks a layout method by
 * the element's concrete switch class, falling back to a generic one. Each layout method walks the
 * ports of one kind at a time with OfType, turns each into a PortItem through
 * ElementItem.CreateItem, and places it at pixel coordinates on the switch picture, stepping 18 px
 * per port. Switch10Item keeps the same layouts and swaps only the picture.
 */
using System.Linq;
using Rensatix.Elements;
using Rensatix.Resources;
using System.Drawing;

namespace Rensatix.Items
{
    public class SwitchItem : DeviceItem
    {
        public SwitchItem() { }

        /// <summary>
        /// Создать représentation для элемента
        /// </summary>
        /// <param name="sel"></param>
        public SwitchItem(SwitchElement sel) : base(sel) { }

        public override Image Image
        {
            get { return ItemImages.Switch; }
        }

        protected override void ElementUpdated()
        {
            // Clearing first means a rebuild never duplicates ports, and an element that is not a
            // DeviceElement ends with no port items at all.
            Items.Clear();

            if (!(Element is DeviceElement)) return;
            DeviceElement del = (DeviceElement)Element;

            /* Switch2G018E
                * * * * *
                *       *
                * * * * *
            */
            if (del is Switch2G018EElement)
            {
                AddPorts2G018E(del);
            }
            else if (del is Switch2G217EElement)
            {
                AddPorts2G217E(del);
            }
            else if (del is Switch2G230EElement)
            {
                AddPorts2G230E(del);
            }
            else if (del is Switch2G6S116EElement)
            {
                AddPorts2G6S116E(del);
            }
            else if (del is Switch2G6S116FElement)
            {
                // The F variant shares the 2G6S116E layout, and Switch2G2710FElement below uses
                // AddPorts2G2710E.
                AddPorts2G6S116E(del);
            }
            else if (del is Switch2G2710FElement)
            {
                AddPorts2G2710E(del);
            }
            else
            {
                // Any other device element gets the generic layout: 100Tx on the lower row, other
                // kinds on the upper row.
                AddPortsUni(del);
            }
        }

        /// <summary>
        /// Places up to sixteen 100Tx ports in two blocks of two rows by four, then SFP ports in
        /// pairs, then 1000T ports in a row on the right.
        /// </summary>
        private void AddPorts2G6S116E(DeviceElement del)
        {
            int x = 5;
            int y = 7;
            int i = 0;

            // 100Mbit
            PortElement ps;
            PortItem item;
            foreach (Port100TxElement port100 in del.Ports.OfType<Port100TxElement>())
            {
                ps = port100;
                // The cast requires CreateItem to return a PortItem for each port element;
                // anything else throws InvalidCastException here.
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
                i++;

                // The counter wraps the 100Tx grid: ports 1-4 at x=5..59 on y=7, 5-8 at the same x
                // on y=23, 9-12 at x=131..185 on y=7, 13-16 there on y=23; a seventeenth port
                // would continue on y=23 at x=203.
                switch (i)
                {
                    case 4:
                        x = 5;
                        y = 23;
                        break;

                    case 8:
                        x = 131;
                        y = 7;
                        break;

                    case 12:
                        x = 131;
                        y = 23;
                        break;
                }
            }

            // SFP
            x = 87;
            y = 17;
            i = 0;
            foreach (PortSfpElement port100 in del.Ports.OfType<PortSfpElement>())
            {
                ps = port100;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
                i++;

                // SFP ports go in pairs at y=17: ports 1-2 at x=87 and 105, 3-4 at 213 and 231,
                // 5-6 at 267 and 285, and any further ones continue to the right from 303.
                switch (i)
                {
                    case 2:
                        x = 213;
                        y = 17;
                        break;

                    case 4:
                        x = 267;
                        y = 17;
                        break;
                }
            }

            // 1000T
            x = 321;
            // 1000T ports start at x=321 on y=17, to the right of the last SFP pair.
            y = 17;
            foreach (Port1000TElement port1000 in del.Ports.OfType<Port1000TElement>())
            {
                ps = port1000;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }
        }

        /// <summary>
        /// Top row holds 100Tx ports from x=5; the bottom row at y=27 has RS485 from x=5, 1000T
        /// from x=43 and fiber from x=61, each group stepping from its own fixed origin instead of
        /// following the previous group.
        /// </summary>
        private void AddPorts2G217E(DeviceElement del)
        {
            int x = 5;
            int y = 7;

            // 100Mbit
            PortElement ps;
            PortItem item;
            foreach (Port100TxElement port100 in del.Ports.OfType<Port100TxElement>())
            {
                ps = port100;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // 1000T
            x = 43;
            y = 27;
            foreach (Port1000TElement port1000 in del.Ports.OfType<Port1000TElement>())
            {
                ps = port1000;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // Fiber
            x = 61;
            y = 27;
            foreach (PortFiberElement portFiber in del.Ports.OfType<PortFiberElement>())
            {
                ps = portFiber;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // 485
            x = 5;
            y = 27;
            foreach (PortRs485Element port485 in del.Ports.OfType<PortRs485Element>())
            {
                ps = port485;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }
        }

        /// <summary>
        /// Lays 100Tx ports out as a loop: the first four go left to right along y=27, the fifth
        /// sits directly above the fourth on y=7, and later ones run right to left along y=7.
        /// </summary>
        private void AddPorts2G018E(DeviceElement del)
        {
            int x = 25;
            int y = 27;

            int i = 0;

            // 100Mbit
            PortElement ps;
            PortItem item;
            foreach (Port100TxElement port100 in del.Ports.OfType<Port100TxElement>())
            {
                ps = port100;
                i++;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                // Worked case with eight 100Tx ports: x=25,43,61,79 on the lower row, then
                // 79,61,43,25 on the upper row; on the fourth port x is kept and only y changes,
                // leaving x=7 when the loop ends.
                if (i < 4)
                {
                    x += 18;
                }
                else if (i == 4)
                {
                    x += 0;
                    y = 7;
                }
                else
                {
                    x -= 18;
                }
            }

            // 1000T
            foreach (Port1000TElement port1000 in del.Ports.OfType<Port1000TElement>())
            {
                // 1000T ports continue leftward on the upper row from wherever the 100Tx loop
                // stopped, so with eight 100Tx ports the first sits at (7,7) and the next at
                // x=-11.
                ps = port1000;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x -= 18;
            }
        }

        /// <summary>
        /// Generic layout: 100Tx along y=27 from x=7, while the upper row at y=7 holds RS485 from
        /// x=5, 1000T from x=43 and fiber from x=61.
        /// </summary>
        private void AddPortsUni(DeviceElement del)
        {
            int x = 7;
            int y = 27;

            // 100Mbit
            PortElement ps;
            PortItem item;
            foreach (Port100TxElement port100 in del.Ports.OfType<Port100TxElement>())
            {
                ps = port100;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // 1000T
            x = 43;
            y = 7;
            foreach (Port1000TElement port1000 in del.Ports.OfType<Port1000TElement>())
            {
                ps = port1000;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // Fiber
            x = 61;
            y = 7;
            foreach (PortFiberElement portFiber in del.Ports.OfType<PortFiberElement>())
            {
                ps = portFiber;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // 485
            x = 5;
            y = 7;
            foreach (PortRs485Element port485 in del.Ports.OfType<PortRs485Element>())
            {
                ps = port485;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }
        }

        /// <summary>
        /// Upper row y=7 has 1000T ports from x=7 and fiber from x=61; RS485 ports sit alone on
        /// y=27 starting at x=48.
        /// </summary>
        private void AddPorts2G230E(DeviceElement del)
        {
            int x = 7;
            int y = 7;
            
            // 1000T
            PortElement ps;
            PortItem item;
            foreach (Port1000TElement port1000 in del.Ports.OfType<Port1000TElement>())
            {
                ps = port1000;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // Fiber
            x = 61;
            y = 7;
            foreach (PortFiberElement portFiber in del.Ports.OfType<PortFiberElement>())
            {
                ps = portFiber;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // RS485
            x = 48;
            y = 27;
            foreach (PortRs485Element port485 in del.Ports.OfType<PortRs485Element>())
            {
                ps = port485;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }
        }

        /// <summary>
        /// Copper and fiber data ports share one row at y=27: 100FX, then 1000X, then 1000T, with x
        /// carried across the groups, so e.g. two 100FX ports at 7 and 25 put the first 1000X at
        /// 43; RS485 ports then start a separate row at (130,7).
        /// </summary>
        private void AddPorts2G2710E(DeviceElement del)
        {
            int x = 7;
            int y = 27;

            // 100FX
            PortElement ps;
            PortItem item;
            foreach (Port100FxElement port100 in del.Ports.OfType<Port100FxElement>())
            {
                ps = port100;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }
            // 1000X
            foreach (Port1000XElement port1000x in del.Ports.OfType<Port1000XElement>())
            {
                ps = port1000x;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // 1000T
            foreach (Port1000TElement port1000t in del.Ports.OfType<Port1000TElement>())
            {
                ps = port1000t;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }

            // Control
            x = 130;
            y = 7;
            // RS485
            foreach (PortRs485Element port485 in del.Ports.OfType<PortRs485Element>())
            {
                ps = port485;
                item = (PortItem)ElementItem.CreateItem(ps);
                item.Location = new Point(x, y);
                Items.Add(item);

                x += 18;
            }
        }
    }

    /// <summary>
    /// Устройство, с 10 портами
    /// </summary>
    public class Switch10Item : SwitchItem
    {
        public Switch10Item() { }

        /// <summary>
        /// Создать represenation для элемента
        /// </summary>
        /// <param name="sel"></param>
        public Switch10Item(SwitchElement sel) : base(sel) { }

        /// <summary>
        /// Only the picture differs from SwitchItem; port layouts come unchanged from
        /// ElementUpdated.
        /// </summary>
        public override Image Image
        {
            get { return ItemImages.Switch10; }
        }

    }
}
