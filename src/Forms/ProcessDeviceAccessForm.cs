/*
 * Hosts a caller-supplied DoWork handler on a BackgroundWorker that starts once the form is shown.
 * The form then closes itself when the worker finishes. While the worker runs, the closing handler
 * refuses every close, and the control box is hidden. AddLogLine can be called from the worker
 * thread.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rensatix.Forms
{
    /// <summary>
    /// Runs a device access (DoWork) in the background and shows its log lines;
    /// closes when done. An error of the work is thrown again from ShowDialog.
    /// </summary>
    public partial class ProcessDeviceAccessForm : IxnerenDialogForm
    {
        public event DoWorkEventHandler DoWork;

        /// <summary>
        /// Written by the completion handler before Close, and read after the modal loop ends.
        /// </summary>
        private Exception workError = null;

        public ProcessDeviceAccessForm()
        {
            InitializeComponent();
        }

        public new DialogResult ShowDialog()
        {
            DialogResult res = base.ShowDialog();
            // base.ShowDialog returns only after bw_RunWorkerCompleted has closed the form, so
            // workError is already set here; the hidden result would have been Abort.
            if (workError != null) throw workError;
            return res;
        }

        public void AddLogLine(string s)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call to the UI thread and returns at once, so the worker
                // does not wait for the list box.
                BeginInvoke(new Action<string>(AddLogLine), s);
                return;
            }
            lb_Log.Items.Add(s);
            // Scrolls so the newest line stays visible.
            lb_Log.TopIndex = lb_Log.Items.Count - 1;
        }

        private void ProcessDeviceAccessForm_Shown(object sender, EventArgs e)
        {
            bw.RunWorkerAsync();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            if (DoWork != null) DoWork(this, e);
        }

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            workError = e.Error;
            DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
            Close();
        }

        private void ProcessDeviceAccessForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // IsBusy is already false when RunWorkerCompleted runs, so the Close there goes
            // through.
            if (bw.IsBusy) e.Cancel = true;
        }
    }
}
