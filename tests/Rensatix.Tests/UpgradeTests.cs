/*
 * Drives the Ethernet upgrade form and the upgrade process form against four networked devices,
 * then reconnects to read the version each one reports. Run drives a form's message loop with a
 * 100 ms timer that answers password dialogs and closes message boxes. It also records each
 * upgrade window's log and closes a window whose worker stopped on the error text; step decides
 * when the main form closes. Firmware writes both firmware datasets for one version into a new
 * temp folder, and Version retries because devices restart after an upgrade. Private members are
 * reached by reflection through Get and Click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Devices;
using Rensatix.Forms;
using Rensatix.Resources;
using Xunit;

namespace Rensatix.Tests
{
    /// <summary>
    /// Tools > Upgrade devices against the stand-ins of UpgradeDevices.txt, in the lab:
    /// stubs/lab/lab.sh -f tests/Rensatix.Tests/UpgradeDevices.txt -e IxnerenDevice.exe -- dotnet test ... --filter FullyQualifiedName~Rensatix.Tests.UpgradeTests
    /// </summary>
    [Trait("Category", "Lab")]
    public class UpgradeTests
    {
        public UpgradeTests()
        {
            // xUnit creates the class once per test, so Lab.Require runs before each test.
            Lab.Require();
        }

        /// <summary>
        /// The tests expect Boot to be found in boot mode and Old to report version 22 before and
        /// after the tests that target it.
        /// </summary>
        const string App = "192.168.77.11", Boot = "192.168.77.12", Module = "192.168.77.13", Old = "192.168.77.14";
        /// <summary>
        /// Lets Get and Click reach public and private instance members alike.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static object Get(object o, string name)
        {
            FieldInfo f = o.GetType().GetField(name, Any);
            // A field wins over a property of the same name. If neither exists, GetProperty gives
            // null and the call throws.
            return f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o);
        }

        /// <summary>
        /// Calls a button's handler from the form's loop; then() when it has returned.
        /// </summary>
        static void Click(Form form, string handler, Action then = null)
        {
            // The handler is posted rather than run inside the timer tick. A modal dialog it opens
            // is still answered, because the timer keeps ticking inside that dialog's loop.
            form.BeginInvoke(new Action(() =>
            {
                // The handler gets a null sender and empty args. then runs on the UI thread only
                // after the handler has returned.
                form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
                then?.Invoke();
            }));
        }

        /// <summary>
        /// Firmware files in the datasets' shape (fw2_ for the 2G-2.1.4.E, fw32_ for the 2G-6S.1.16.F); the stand-ins
        /// take an image's version from its first byte.
        /// </summary>
        static string Firmware(int version)
        {
            string dir = Path.Combine(Path.GetTempPath(), "upgrade-" + Guid.NewGuid());
            // Each call makes its own folder, and the caller deletes it with its contents.
            Directory.CreateDirectory(dir);
            var fw = new Ixneren.DataSet_Firmware();
            fw.Device.Rows.Add("00000000000002", version);
            var fw32 = new Ixneren.DataSet_Firmware32();
            fw32.Config.Rows.Add(512, 256, 1, 0, 0, 0, 0, 3, new byte[] { 1, 2, 3 });
            // There are two pages, at offsets 0 and 256, of 256 bytes each. Every byte equals its
            // index except the first byte of page 0, which holds the version: 51 for Firmware(51).
            for (int page = 0; page < 512; page += 256)
            {
                byte[] data = Enumerable.Range(0, 256).Select(i => (byte)(i == 0 && page == 0 ? version : i)).ToArray();
                fw.Program.Rows.Add(page, data);
                fw32.Program.Rows.Add(page, data);
                // The same bytes go into both datasets. The 32-bit one gets them both as the
                // program and as the FPGA image.
                fw32.ProgramFpga.Rows.Add(page, data);
            }
            // The version ends the file name; for example, version 51 gives
            // fw2_2G-2.1.4.E_v51.xml.
            fw.WriteXml(Path.Combine(dir, "fw2_2G-2.1.4.E_v" + version + ".xml"));
            fw32.WriteXml(Path.Combine(dir, "fw32_2G-6S.1.16.F_v" + version + ".xml"));
            return dir;
        }

        /// <summary>
        /// Runs the form's loop: step() until it says done (then the form is closed), the password dialogs answered;
        /// an upgrade window that ended in error is closed. Gives the logs of the upgrade windows.
        /// </summary>
        static List<string> Run(Form form, string password, Func<bool> step, int seconds = 90)
        {
            // Logs are keyed by window, so each upgrade window keeps only its latest text.
            var logs = new Dictionary<Form, string>();
            var timer = new Timer { Interval = 100 };
            DateTime until = DateTime.Now.AddSeconds(seconds);
            // Once Close has been requested, closing stops step from being called on later ticks.
            bool closing = false;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is EnterPasswordForm p) { p.Password = password; p.DialogResult = DialogResult.OK; }
                    else if (f.GetType().Name.Contains("MessageBox")) f.Close();
                    else if (f is UpgradeProcessIxnerenDeviceForm u)
                    {
                        logs[u] = ((RichTextBox)Get(u, "richTextBox1")).Text;
                        // A window is closed only after its worker has stopped and its log ends in
                        // the error text. Windows that finished well stay open, and running ones
                        // aren't cut short.
                        if (!((BackgroundWorker)Get(u, "bw_Task")).IsBusy && logs[u].EndsWith(ErrorStrings.Error)) u.Close();
                    }
                }
                // step is called first on each tick, and the deadline closes the form even if step
                // never returns true.
                if (!closing && form.Visible && (step() || DateTime.Now > until))
                {
                    closing = true;
                    form.Close();
                }
            };
            timer.Start();
            Application.Run(form);
            timer.Dispose();
            return logs.Values.ToList();
        }

        /// <summary>
        /// The version a device reports (the search's own calls), once it answers again after its restart.
        /// </summary>
        static int Version(string ip)
        {
            // Retries every half second. After 20 seconds the last connection error is rethrown.
            for (DateTime until = DateTime.Now.AddSeconds(20); ; System.Threading.Thread.Sleep(500))
            {
                try
                {
                    DeviceIxneren dm = new DeviceIxneren(0, ip);
                    dm.Con.SkipSnmp = true;
                    dm.Connect();
                    int v = dm.Basic.Version;
                    dm.Disconnect();
                    return v;
                }
                catch
                {
                    if (DateTime.Now > until) throw;
                }
            }
        }

        /// <summary>
        /// Selects the devices of the given addresses once the search is done.
        /// </summary>
        static BindingList<UpgradeIxnerenDevice> Select(UpgradeEthernetIxnerenDeviceForm form, params string[] ips)
        {
            var list = (BindingList<UpgradeIxnerenDevice>)Get(form, "DeviceList");
            var dgv = (DataGridView)Get(form, "dgv_Devices");
            foreach (DataGridViewRow r in dgv.Rows)
                r.Selected = ips.Contains(list[r.Index].IpAddress);
            return list;
        }

        [Fact]
        public void UpgradeDevicesUpgradesADeviceInApplicationModeOneInBootModeAndA32BitModule()
        {
            string dir = Firmware(51);
            var form = new UpgradeEthernetIxnerenDeviceForm();
            BindingList<UpgradeIxnerenDevice> found = null;
            bool[] canUpdate = null;
            List<string> logs = Run(form, "master", () =>
            {
                // The search button being enabled again is taken to mean the search has finished.
                // found stays null until then, so the upgrade starts only once.
                if (found == null && ((Button)Get(form, "ui_btn_Search")).Enabled)
                {
                    found = Select(form, App, Boot, Module);
                    form.GetType().GetProperty("FirmwarePath", Any).SetValue(form, dir);
                    // CanUpdate is read before the upgrade starts, for every found device except
                    // Old.
                    canUpdate = found.Where(d => d.IpAddress != Old).Select(d => d.CanUpdate).ToArray();
                    Click(form, "btn_Upgrade_Click");
                }
                // step never reports done, so the run ends at Run's 90-second limit, which gives
                // the devices time to upgrade.
                return false;
            });
            Directory.Delete(dir, true);

            // All four devices must be found. The addresses are compared in sorted order.
            Assert.Equal(new[] { App, Boot, Module, Old }, found.Select(d => d.IpAddress).OrderBy(x => x));
            Assert.True(found.Single(d => d.IpAddress == Boot).InBoot);
            Assert.Equal(new[] { true, true, true }, canUpdate);
            // Every upgrade window ended without the error text, and each target now reports the
            // new version 51.
            Assert.DoesNotContain(logs, l => l.Contains(ErrorStrings.Error));
            Assert.Equal(51, Version(App));
            Assert.Equal(51, Version(Boot));
            Assert.Equal(51, Version(Module));
        }

        [Fact]
        public void Do22TakesAV22DeviceOfHardwareZeroThroughItsBootLoaderWithTheBuiltInFirmware()
        {
            var form = new UpgradeEthernetIxnerenDeviceForm();
            bool clicked = false, enabled = false, finished = false;
            List<string> logs = Run(form, "master", () =>
            {
                if (!clicked && ((Button)Get(form, "ui_btn_Search")).Enabled)
                {
                    Select(form, Old);
                    // The Do22 button's state is read right after Old alone has been selected.
                    enabled = ((Button)Get(form, "ui_btn_Do22")).Enabled;
                    clicked = true;
                    Click(form, "ui_btn_Do22_Click", () => finished = true);
                }
                // finished becomes true only after the handler has returned, so the form closes
                // once the whole handler has run.
                return finished;
            });

            Assert.True(enabled);
            Assert.Single(logs);
            // Exactly one upgrade window ran, and its log ends with the done text and a newline.
            Assert.EndsWith(InfoStrings.Done + "\n", logs[0]);
            Assert.Equal(22, Version(Old));
        }

        [Fact]
        public void AWrongPasswordLeavesTheDeviceAsItWas()
        {
            string dir = Firmware(51);
            var fw = new Ixneren.DataSet_Firmware();
            // The fw2 file is read back into a dataset and the folder is removed, since only the
            // dataset is used.
            fw.ReadXml(Directory.GetFiles(dir, "fw2_*.xml").Single());
            Directory.Delete(dir, true);
            var form = new UpgradeProcessIxnerenDeviceForm
            {
                UpgradeDevice = new UpgradeIxnerenDevice { IpAddress = Old, Product = ProductIxneren.Device2G214E, Protocol = DevProtocol.Pgm, Password = "wrong", FirmwareDataSet = fw }
            };
            // The form under test is itself an upgrade window, so Run closes it once its worker
            // stops with the error text. The 30 seconds only bound the wait.
            List<string> logs = Run(form, null, () => false, 30);

            // The log shows the login step done before it ends in error, and Old still reports 22.
            Assert.Contains(InfoStrings.LoginDone, logs.Single());
            Assert.EndsWith(ErrorStrings.Error, logs.Single());
            Assert.Equal(22, Version(Old));
        }
    }
}
