/*
 * Lets the user pick an SFP module type for each SFP port in Ports, which must be set before the
 * form loads. Two parallel lists map control indexes back to objects, and the updating flag stops
 * the port handler's combo change from being written back as a user edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Windows.Forms;

using Rensatix.Forms;
using Rensatix;
using Rensatix.Settings;
using Rensatix.Filters;
using Rensatix.Events;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Interfaces;
using Rensatix.Resources;
using Rensatix.Selrovo;


namespace Rensatix.Forms
{
    public partial class ChooseSfpPortForm : ConfigIxnerenForm
    {
        /// <summary>
        /// Left empty, so this form's controls are not translated here.
        /// </summary>
        protected override void TranslateControl(Control c)
        {
        }

        PortElementCollection _ports = new PortElementCollection();

        /// <summary>
        /// Entry i is the port shown at list box index i.
        /// </summary>
        List<PortSfpElement> pp = new List<PortSfpElement>();
        /// <summary>
        /// Entry i is the module shown at combo index i, in Enum.GetValues order.
        /// </summary>
        List<PortSfpModule> ppe = new List<PortSfpModule>();

        public ChooseSfpPortForm()
        {
            InitializeComponent();
        }

        public PortElementCollection Ports
        {
            set
            {
                _ports = value;
            }

            get
            {
                return _ports;
            }

        }

        private void ChooseSfpPortForm_Load(object sender, EventArgs e)
        {
            foreach (PortSfpElement p in Ports.OfType<PortSfpElement>())
            {
                pp.Add(p);
                ui_lb_Ports.Items.Add(p.Name);
            }
            foreach (Enum i in Enum.GetValues(typeof(PortSfpModule)))
            {
                ppe.Add((PortSfpModule)i);
                ui_cb_Module.Items.Add(Translate.GetEnumString(i));
            }
            // Needs at least one SFP port; this fires the port handler to show its module.
            ui_lb_Ports.SelectedIndex = 0;
        }

        bool updating = false;

        private void ui_lb_Ports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ui_lb_Ports.SelectedIndex < 0) return;
            int idx = ui_lb_Ports.SelectedIndex;
            PortSfpElement p = pp[idx];
            updating = true;
            // An undefined Module value gives IndexOf -1, which clears the combo box.
            ui_cb_Module.SelectedIndex = ppe.IndexOf(p.Module);
            updating = false;
        }

        private void ui_cb_Module_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating) return;
            if (ui_lb_Ports.SelectedIndex < 0) return;
            if (ui_cb_Module.SelectedIndex < 0) return;
            int idx = ui_lb_Ports.SelectedIndex;
            PortSfpElement p = pp[idx];
            // Maps the combo index back through ppe and stores it on the selected port.
            p.Module = ppe[ui_cb_Module.SelectedIndex];
        }
    }
}
