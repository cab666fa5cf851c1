/*
 * Dialog that, on Load, fills its read-only text box with the history text from
 * ResFiles.HistorySimVersion.
 */
using System;
using System.Windows.Forms;
using Rensatix.Resources;

namespace Rensatix.Forms
{
    public partial class HistoryAboutForm : IxnerenDialogForm
    {
        public HistoryAboutForm()           { InitializeComponent(); }
        private void HistoryAboutForm_Load(System.Object sender, System.EventArgs e) { ui_rb_History.Text = ResFiles.HistorySimVersion; }  
    }
}
