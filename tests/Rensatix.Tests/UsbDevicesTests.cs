/*
 * Opens the USB device search dialog modally and, from a 100 ms timer, clicks its Config button
 * until a message box appears. It then answers the box and posts a Close for the dialog.
 * Afterwards it checks that the USB port list is empty and that the box was shown. A 20-second
 * limit closes the dialog if no box ever appears.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Forms;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    public class UsbDevicesTests
    {
        [Fact]
        public void UsbDevicesListsNoPortWithoutWmiAndConfigAsksToReadTheDeviceFirst()
        {
            var form = new FindUsbIxnerenDevicesForm { Project = new Project() };
            bool asked = false;
            var timer = new Timer { Interval = 100 };
            var started = DateTime.Now;
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (box != null)
                {
                    asked = true;
                    // Setting DialogResult closes the message box, and the search dialog's Close
                    // is posted rather than called inside the tick.
                    box.DialogResult = DialogResult.OK;
                    form.BeginInvoke(new Action(form.Close));
                }
                else if (!asked && form.Visible)
                {
                    // Config is clicked again on every tick until a box appears. Once one has been
                    // answered, asked stops further clicks.
                    var config = (Button)form.Controls.Find("btn_Config", true).Single();
                    form.BeginInvoke(new Action(config.PerformClick));
                }
                if (DateTime.Now - started > TimeSpan.FromSeconds(20)) form.Close();
            };
            timer.Start();
            form.ShowDialog();
            timer.Stop();

            // The list is read after ShowDialog returns, when the dialog is hidden but not yet
            // disposed.
            Assert.Empty(((ListBox)form.Controls.Find("lb_Usb", true).Single()).Items);
            Assert.True(asked);
        }
    }
}
