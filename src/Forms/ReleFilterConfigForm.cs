using System;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Filters;

namespace Rensatix.Forms
{
    public partial class ReleFilterConfigForm : ConfigIxnerenForm
    {
        public ReleFilterConfigForm()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the designer's VirtualLan485
            // category with Rele.
            elementListControl1.Category = Rensatix.Controls.ElementListCategory.Rele;
        }

        private void ReleFilterConfigForm_Load(object sender, EventArgs e)
        {
            // Setting Checked raises CheckedChanged only when the value changes. This call makes
            // sure checkBox3's enabled state matches on load.
            checkBox2_CheckedChanged(this, e);
        }

        public void LoadFilter(ReleFilter f)
        {
            elementListControl1.Project = f.Project;
            elementListControl1.Value = f.Rele;
            checkBox2.Checked = f.ActiveEnabled;
            checkBox3.Checked = f.Active;
        }

        public void SaveFilter(ReleFilter f)
        {
            // The cast throws if the selection is not a ReleElement. A null selection stays null.
            f.Rele = (ReleElement)elementListControl1.Value;
            f.ActiveEnabled = checkBox2.Checked;
            f.Active = checkBox3.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Active can be edited only while ActiveEnabled is checked.
            checkBox3.Enabled = checkBox2.Checked;
        }
    }
}
