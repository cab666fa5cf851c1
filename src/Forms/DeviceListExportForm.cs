/*
 * Builds a device price table for a project, shows it in a grid, and can print it. The form keeps
 * the project and category details passed to its constructor. On load, and whenever the first
 * radio button changes, it lists each device and each accessory unit per workspace. When the
 * second radio button changes, it groups devices, power sources and accessories per workspace,
 * with counts and summed prices. Prices come from lookups in the details dictionaries and pass
 * through getPrice. The print button sends the grid's current table to DGVPrinter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Details;
using Rensatix.Elements;
using Rensatix.Items;
using Rensatix.Resources;
using Rensatix.Settings;
using System.Threading;

using DGVPrinterHelper;

namespace Rensatix.Forms
{
    public partial class DeviceListExportForm : IxnerenForm
    {
        Project project;
        CategoryDetails details;

        /// <summary>
        /// Stores the project and details only; the grid is filled later by the Load handler, so
        /// both must be usable before the form is shown.
        /// </summary>
        public DeviceListExportForm(Project project, CategoryDetails details)
        {
            this.InitializeComponent();
            this.project = project;
            this.details = details;
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void DeviceListExport_Load(object sender, EventArgs e)
        {
            this.loadList();
        }

        /// <summary>
        /// Converts a price by the current UI culture name. An exact name of "cs" or "pl"
        /// multiplies by the matching fixed factor. Any other name, including regional ones such as
        /// "cs-CZ", returns the value unchanged. For example, 10 under "pl" gives 40.36.
        /// </summary>
        private double getPrice(double value)
        {
            double krakukrak = 25.2212;

            double polskypolsky = 4.036;

            double result = value;

            switch (Thread.CurrentThread.CurrentUICulture.Name)
            {
                case "cs":
                    result *= krakukrak;
                    break;
                case "pl":
                    result *= polskypolsky;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Builds the enumerated table: one row per device, then one row per unit of each nonzero
        /// accessory, each row carrying its workspace.
        /// </summary>
        private void loadList()
        {

            DataTable tab = new DataTable("Devices");
            tab.Columns.Add(ControlStrings.Name);
            tab.Columns.Add(TextStrings.Modification);
            tab.Columns.Add(TextStrings.Description);
            tab.Columns.Add(TextStrings.PowerSource);
            tab.Columns.Add(TextStrings.Sheet);
            tab.Columns.Add(TextStrings.EndPrice);

            foreach (Workspace ws in this.project.Workspaces)
            {
                // Keeps only device items whose element is an IxnerenElement; Cast throws if any
                // item in the workspace is not a WorkspaceItem.
                IEnumerable<IxnerenElement> elements = ws.Items.Cast<WorkspaceItem>().OfType<DeviceItem>().Select(x => x.Element).Where(elem => elem is IxnerenElement).Cast<IxnerenElement>();

                foreach (IxnerenElement elem in elements)
                {
                    // The lookup key is the type name with every "Element" removed, so a type
                    // named LampElement becomes "Lamp".
                    string itemName = elem.GetType().Name.Replace("Element", "");
                    // Stays null, leaving the price cell empty, when either the item or its
                    // modification is missing from the details.
                    double? price = null;

                    ItemDetail itemDet;

                    if (this.details.itemDetails.TryGetValue(itemName, out itemDet))
                    {
                        ItemModification itemMod;

                        if (itemDet.Modifications.TryGetValue(elem.Modification, out itemMod))
                        {
                            price = this.getPrice(itemMod.Price);
                        }
                    }

                    tab.Rows.Add(itemName, elem.Modification, elem.Description, elem.PowerSource, ws, price);

                    foreach (KeyValuePair<string, int> acc in elem.Accessories)
                    {
                        if (acc.Value == 0)
                        {
                            continue;
                        }


                        // Unlike the device price, an accessory missing from the details shows 0
                        // rather than an empty cell.
                        double priceA = 0.0;

                        ModificationAccessory modA;

                        if (this.details.modificationAccessories.TryGetValue(acc.Key, out modA))
                        {
                            priceA = getPrice(modA.Price);
                        }

                        // An accessory with count 3 produces three identical rows.
                        for (int i = 0; i < acc.Value; i++)
                        {
                            tab.Rows.Add(acc.Key, "", "", "", ws, priceA);
                        }
                    }
                }
            }

            // Replaces the grid's source outright, so the previous table is no longer shown.
            this.dataGridView1.DataSource = tab;
        }

        /// <summary>
        /// Builds the cumulative table, still per workspace, so the same device type and
        /// modification in two workspaces gives two rows.
        /// </summary>
        private void loadListByDevices()
        {
            DataTable tab = new DataTable("Devices");
            tab.Columns.Add(ControlStrings.Name);
            tab.Columns.Add(TextStrings.Modification);
            tab.Columns.Add(TextStrings.Amount);
            tab.Columns.Add(TextStrings.EndPrice);

            foreach (Workspace ws in this.project.Workspaces)
            {
                IEnumerable<IxnerenElement> elements = ws.Items.Cast<WorkspaceItem>().OfType<DeviceItem>().Select(x => x.Element).Where(elem => elem is IxnerenElement).Cast<IxnerenElement>();

                // Groups by concrete type and modification together, so equal modification names
                // on different types stay apart.
                var devGroups = elements.GroupBy(x => new { Type = x.GetType(), Modification = x.Modification });

                foreach (var devGroup in devGroups)
                {
                    var elem = devGroup.First();
                    string itemName = elem.GetType().Name.Replace("Element", "");
                    double price = 0.0;

                    ItemDetail itemDet;

                    if (this.details.itemDetails.TryGetValue(itemName, out itemDet))
                    {
                        ItemModification itemMod;

                        if (itemDet.Modifications.TryGetValue(elem.Modification, out itemMod))
                        {
                            // Multiplies before converting: three units at 2.0 under "pl" give 6 ×
                            // 4.036 = 24.216; groups without a match keep 0.
                            price = this.getPrice(itemMod.Price * devGroup.Count());
                        }
                    }

                    tab.Rows.Add(itemName, elem.Modification, devGroup.Count(), price);
                }

                //PowerSource

                var psrs = elements.Select(x => x.PowerSource).Where(x => x != null).Where(x => x != "");

                // Null and empty power source names were filtered out just above, so devices
                // without a source add no row here.
                var psGroups = psrs.GroupBy(x => x);

                foreach (var psGroup in psGroups)
                {
                    string psrsName = psGroup.First();

                    double price = 0.0;


                    PowerSource psrsEl;

                    if (this.details.powerSources.TryGetValue(psrsName, out psrsEl))
                    {
                        price = this.getPrice(psrsEl.Price * psGroup.Count());
                    }

                    tab.Rows.Add(psrsName, "", psGroup.Count(), price);
                }

                var accs = elements.Select(x => x.Accessories).Where(x => x != null);

                // Sums accessory counts by name across all devices of this workspace; zero counts
                // are skipped, so an accessory whose counts are all zero gets no row.
                Dictionary<string, int> joinedAccs = new Dictionary<string, int>();


                //Foreach accs
                // If joinedaccs contains key -> add count
                // If doesn't contain -> add

                foreach(var i in accs)
                {
                    foreach(var j in i)
                    {
                        if (j.Value == 0) continue;

                        if (joinedAccs.ContainsKey(j.Key))
                        {
                            joinedAccs[j.Key] += j.Value;
                        }
                        else
                        {
                            joinedAccs[j.Key] = j.Value;
                        }

                    }
                }

                foreach(var j in joinedAccs)
                {
                    double price = 0.0;

                    ModificationAccessory modA;

                    if (this.details.modificationAccessories.TryGetValue(j.Key, out modA))
                    {
                        // Priced on the summed count, so 2 and 3 units on two devices become one
                        // row of 5.
                        price = this.getPrice(modA.Price * j.Value);
                    }

                    tab.Rows.Add(j.Key, "", j.Value, price);
                }

            }

            this.dataGridView1.DataSource = tab;
        }

        /// <summary>
        /// Runs on every change of this button's state, including when it becomes unchecked, and
        /// rebuilds the enumerated list either way.
        /// </summary>
        private void listRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.loadList();
        }

        /// <summary>
        /// Runs on every change of this button's state, including when it becomes unchecked, and
        /// rebuilds the cumulative table either way.
        /// </summary>
        private void valuesRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.loadListByDevices();
        }

        /// <summary>
        /// Prints the grid's current table; the subtitle is chosen from the list button's checked
        /// state.
        /// </summary>
        private void printButton_Click(object sender, EventArgs e)
        {
            DGVPrinter printer = new DGVPrinter();

            printer.Title = "Export zařízení";

            if (this.listRadioButton.Checked) printer.SubTitle = "Výčet";
            else printer.SubTitle = "Komulativně";

            printer.SubTitleFormatFlags = StringFormatFlags.LineLimit | StringFormatFlags.NoClip;

            printer.PageNumbers = true;

            printer.PageNumberInHeader = false;

            printer.PorportionalColumns = true;

            printer.HeaderCellAlignment = StringAlignment.Near;

            printer.Footer = "Ixneren s.r.o";

            printer.FooterSpacing = 15;

            printer.PrintDataGridView(this.dataGridView1);
        }
    }
}
