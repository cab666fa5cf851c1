/*
 * Holds a cable's two ends, a source and a destination PortElement, as plain read-write
 * properties. Both ends start null until assigned.
 */
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Items;
using Rensatix.Resources;
using Rensatix.Settings;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Rensatix.Interfaces;

namespace Rensatix.Forms
{
    public class EthernetCable
    {
        public EthernetCable()
        {

        }

        Rensatix.Elements.PortElement srcPort;

        /// <summary>
        /// The setters do no checks, so either end may be null, and both ends may refer to the same
        /// port.
        /// </summary>
        public Rensatix.Elements.PortElement SrcPort
        {
            get { return srcPort; }
            set { srcPort = value; }
        }

        Rensatix.Elements.PortElement dstPort;

        public Rensatix.Elements.PortElement DstPort
        {
            get { return dstPort; }
            set { dstPort = value; }
        }

    }
}
