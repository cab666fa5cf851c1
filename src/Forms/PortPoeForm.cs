/*
 * Read-only dialog for a port's PoE status. Assigning Poe fills the value labels with the active
 * state and the voltage, current and temperature, each with its unit.
 */
using System;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Resources;

namespace Rensatix.Forms
{
    public partial class PortPoeForm : IxnerenDialogForm
    {
        private PortPoe2384Status poe;

        public PortPoeForm()
        {
            InitializeComponent();
        }

        public PortPoe2384Status Poe
        {
            get { return poe; }
            set
            {
                poe = value;
                // The setter reads poe immediately, so assigning null throws; until Poe is set,
                // the labels show "-".
                lbl_ActiveValue.Text = poe.Active ? TextStrings.Yes : TextStrings.No;
                lbl_VoltageValue.Text = string.Format("{0} V", poe.Voltage);
                lbl_CurrentValue.Text = string.Format("{0} A", poe.Current);
                lbl_TemperatureValue.Text = string.Format("{0} °C", poe.Temperature);
            }
        }
    }
}
