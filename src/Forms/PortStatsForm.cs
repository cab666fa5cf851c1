/*
 * Dialog showing a port's link speed and its traffic counters in a table with ingress and egress
 * columns. Setting PortSpeed updates the speed label. Setting Stats rebuilds the table with four
 * rows: total, unicast, broadcast and multicast.
 */
using System;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Resources;

namespace Rensatix.Forms
{
    public partial class PortStatsForm : IxnerenDialogForm
    {
        private int portSpeed;
        private PortStats6097Status stats;

        public PortStatsForm()
        {
            InitializeComponent();
            columnHeader2.Text = ControlStrings.Ingress;
            columnHeader3.Text = ControlStrings.Egress;
        }

        /// <summary>
        /// Link speed in Mbit/s, 0 when the port has no link
        /// </summary>
        public int PortSpeed
        {
            get { return portSpeed; }
            set
            {
                portSpeed = value;
                // A speed of zero or less shows "-"; for example, 100 shows "100 Mbit/s".
                lbl_SpeedValue.Text = portSpeed > 0 ? string.Format("{0} Mbit/s", portSpeed) : "-";
            }
        }

        public PortStats6097Status Stats
        {
            get { return stats; }
            set
            {
                stats = value;
                // Clearing first lets Stats be set again without duplicating rows. A null value
                // throws as soon as the totals are read.
                lv_Stats.Items.Clear();
                AddRow("Total", stats.TotalIn, stats.TotalOut);
                AddRow("Unicast", stats.UnicastIn, stats.UnicastOut);
                AddRow("Broadcast", stats.BroadcastIn, stats.BroadcastOut);
                AddRow("Multicast", stats.MulticastIn, stats.MulticastOut);
            }
        }

        /// <summary>
        /// Adds one row with the name in the first column, then the ingress and egress counts as
        /// plain integers.
        /// </summary>
        private void AddRow(string name, int valueIn, int valueOut)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(valueIn.ToString());
            item.SubItems.Add(valueOut.ToString());
            lv_Stats.Items.Add(item);
        }
    }
}
