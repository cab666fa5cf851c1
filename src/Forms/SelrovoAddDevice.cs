/*
 * Collects an ID and a product for a new device. The product list holds every ProductSelrovo value
 * except Unknown, with the first one preselected. OK is enabled only while the ID is greater than
 * zero.
 */
using System;
using System.Windows.Forms;
using Rensatix.Devices;

namespace Rensatix.Forms
{
    public partial class SelrovoAddDevice : ConfigIxnerenForm
    {
        public SelrovoAddDevice()
        {
            InitializeComponent();

            foreach (ProductSelrovo p in Enum.GetValues(typeof(ProductSelrovo)))
            {
                if (p == ProductSelrovo.Unknown) continue;
                cb_Product.Items.Add(p);
            }
            // Needs at least one value besides Unknown; with an empty list, index 0 throws.
            cb_Product.SelectedIndex = 0;
            // The ID box starts at zero, so OK stays off until a positive ID is entered.
            OkEnabled = false;
        }

        public int MyId
        {
            // The decimal fits an int because the designer caps the box at 999999999.
            get { return (int)nud_Id.Value; }
        }

        public ProductSelrovo MyProduct
        {
            get { return (ProductSelrovo)cb_Product.SelectedItem; }
        }

        private void cb_Product_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = DeviceSelrovo.GetProductString((ProductSelrovo)e.ListItem);
        }

        private void nud_Id_ValueChanged(object sender, EventArgs e)
        {
            OkEnabled = nud_Id.Value > 0;
        }
    }
}
