/*
 * A read-only dialog that fills its rich text box with the DebugAbout resource text when it loads;
 * the OK button closes it through its OK dialog result.
 */
using System;
using System.Windows.Forms;
using Rensatix.Settings;
using Rensatix.Resources;
using Rensatix.Items;

namespace Rensatix.Forms
{
    public partial class DebugAboutForm : IxnerenDialogForm
    {
        public DebugAboutForm()
        {
            this.InitializeComponent();
        }

        private void DebugAboutForm_Load(object sender, EventArgs e)
        {
            this.ui_rb_History.Text = ResFiles.DebugAbout;
        }

        private void ui_btn_Ok_Click(object sender, EventArgs e)
        {

        }
    }
}
