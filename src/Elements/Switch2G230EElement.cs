/*
 * Specializes SwitchEElement for the Device2G230E product by fixing its port counts: no 100Tx
 * ports, three 1000T ports and two 1000X ports.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Rensatix.Devices;

namespace Rensatix.Elements
{
    public class Switch2G230EElement : SwitchEElement
    {
        public Switch2G230EElement() { }
        public override ProductIxneren DeviceProduct { get { return ProductIxneren.Device2G230E; } }
        public override int TotalPort100Tx { get { return 0; } }
        public override int TotalPort1000T { get { return 3; } }
        public override int TotalPort1000X { get { return 2; } }
    }
}
