/*
 * Edits a CableFilter. LoadFilter copies the project, cable and both flags into the controls, and
 * SaveFilter copies them back. The Active box is enabled only while the ActiveEnabled box is
 * checked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Elements;
using Rensatix.Filters;

namespace Rensatix.Forms
{
    public partial class CableFilterConfigForm : ConfigIxnerenForm
    {
        public CableFilterConfigForm()
        {
            InitializeComponent();
            // Replaces the designer's category so the list offers cables. SaveFilter's cast to
            // CableElement depends on this.
            elementListControl1.Category = ElementListCategory.Cable;
        }

        private void CableFilterConfigForm_Load(object sender, EventArgs e)
        {
            // Runs the toggle handler once so checkBox3's enabled state matches checkBox2's
            // initial state.
            checkBox2_CheckedChanged(this, e);
        }

        public void LoadFilter(Filters.CableFilter f)
        {
            elementListControl1.Project = f.Project;
            elementListControl1.Value = f.Cable;
            checkBox2.Checked = f.ActiveEnabled;
            checkBox3.Checked = f.Active;
        }
        public void SaveFilter(CableFilter f)
        {
            f.Cable = (CableElement)elementListControl1.Value;
            f.ActiveEnabled = checkBox2.Checked;
            f.Active = checkBox3.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            checkBox3.Enabled = checkBox2.Checked;
        }
    }
}
