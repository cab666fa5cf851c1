/*
 * Dialog that fills its boxes from a Selrovo device row (id, product, connection id and
 * description). On closing, it writes back only the edited description, and only when the result
 * is OK.
 */
using System;
using System.Windows.Forms;
using Rensatix.Selrovo;

namespace Rensatix.Forms
{
    public partial class SelrovoConfigDevice : ConfigIxnerenForm
    {
        private SelrovoRow_Device device;

        public SelrovoConfigDevice(SelrovoRow_Device d)
        {
            InitializeComponent();

            device = d;
            tb_Id.Text = d.SelrovoId;
            tb_Product.Text = d.SelrovoProduct;
            tb_ConnId.Text = d.ConnId;
            tb_Description.Text = d.SelrovoDescription;
        }

        private void SelrovoConfigDevice_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK) return;
            device.SelrovoDescription = tb_Description.Text;
        }
    }
}
