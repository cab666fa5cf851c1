/*
 * Edits an ElementFilter through the form's controls: LoadFilter fills them from the filter, and
 * SaveFilter writes the chosen element and property back to it.
 */
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Filters;
using Rensatix.Controls;

namespace Rensatix.Forms
{
    public partial class ElementFilterConfigForm : ConfigIxnerenForm
    {
        public ElementFilterConfigForm()
        {
            InitializeComponent();
            // Replaces the category set in InitializeComponent, so the list offers elements.
            this.elementListControl1.Category = ElementListCategory.Elements;
        }

        private void ElementFilterConfigForm_Load(object sender, System.EventArgs e)
        {
            // Makes the text box's enabled state match the check box before the form is first
            // shown, since LoadFilter may already have set the check box.
            checkBox2_CheckedChanged(sender, e);
        }

        public void LoadFilter(ElementFilter f)
        {
            elementListControl1.Project = f.Project;
            elementListControl1.Value = f.Element;
            checkBox2.Checked = f.Property.Length > 0;
            textBox1.Text = f.Property;
        }

        public void SaveFilter(ElementFilter f)
        {
            f.Element = (Rensatix.Elements.Element)elementListControl1.Value;
            // An unchecked box saves an empty string, which LoadFilter reads back as unchecked.
            f.Property = checkBox2.Checked ? textBox1.Text : "";
        }

        private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
        {
            this.textBox1.Enabled = checkBox2.Checked;
        }

    }
}
