/*
 * Exercises three I/O jobs in process: a remap row written to a lab device and read back both
 * online and offline, a contact and a relay exchanged with a LAN-IO module in Run mode, and
 * Selrovo devices added, described and removed in their form. Field and Call reach private
 * controls and handlers by reflection, so renaming one of them breaks the tests with a null or
 * missing-member exception rather than a compile error. Run owns the message loop for the form
 * tests: a UI timer calls the test's step every 100 ms, and the form closes once a step returns
 * true or the time is up. The two lab tests call Lab.Require first, which throws unless the lab
 * environment variable is set.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Actions;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Events;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.RemapTest;
using Rensatix.Selrovo;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    /// <summary>
    /// The I/O jobs: remap rows, Selrovo devices and the LAN-IO of Run mode. The lab tests run against the stand-ins of
    /// IoJobsDevices.txt:
    /// stubs/lab/lab.sh -f tests/Rensatix.Tests/IoJobsDevices.txt -e IxnerenDevice.exe -- dotnet test ... --filter FullyQualifiedName~Rensatix.Tests.IoJobsTests
    /// </summary>
    public class IoJobsTests
    {
        /// <summary>
        /// Remap is the address of the lab device the remap test logs into. LanIo is a file path:
        /// the run-mode test reads what was sent from LanIo + ".out" and writes the module's input
        /// to LanIo.
        /// </summary>
        const string Remap = "192.168.77.11", LanIo = "/tmp/rensatix-lanio";
        /// <summary>
        /// Matches public and non-public instance members, so designer-made private controls and
        /// click handlers are found; static members are not.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>
        /// Reads a field by name and casts it. A wrong name makes GetField return null, so GetValue
        /// throws NullReferenceException, and a wrong T throws InvalidCastException.
        /// </summary>
        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        /// <summary>
        /// Invokes a handler as a click does, with a null sender and EventArgs.Empty; the method
        /// must take two parameters that accept these, or Invoke throws.
        /// </summary>
        static void Call(object o, string name)
        {
            o.GetType().GetMethod(name, Any).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs form's loop, step() each 100 ms until it says done; the form is then closed, its question to save answered No.
        /// </summary>
        static void Run(Form form, Func<bool> step, int seconds = 30)
        {
            // The WinForms timer raises Tick on the UI thread inside Application.Run, so the step
            // may touch the form and its controls directly.
            var timer = new Timer { Interval = 100 };
            DateTime until = DateTime.Now.AddSeconds(seconds);
            bool done = false;
            timer.Tick += (s, e) =>
            {
                // Any form whose type name contains MessageBox gets DialogResult No, which closes
                // it when it is shown modally. This answers the question to save when the form
                // closes, and every other message box the same way. ToList takes a snapshot
                // because closing forms changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    f.DialogResult = DialogResult.No;
                // done keeps the form from being closed twice: later ticks still dismiss message
                // boxes but no longer call step. A timeout closes the form just as a success
                // would, so a test that never reaches its goal fails on its assertions instead of
                // hanging.
                if (!done && (step() || DateTime.Now > until))
                {
                    done = true;
                    // Close is posted to run after the Tick handler returns, not called from
                    // inside it.
                    form.BeginInvoke(new Action(form.Close));
                }
            };
            timer.Start();
            // Blocks until the form is closed. The timer keeps ticking meanwhile, so a save
            // question raised by Close is still answered.
            Application.Run(form);
            timer.Stop();
        }

        /// <summary>
        /// Config online of a 2G214E (WorkspaceControl.tsmi_DeviceOnline_Click, DeviceConfigForm): a remap row chosen in
        /// its Rem_RowControl (an ETH BIN input, whose ID takes two bytes) is applied, read back from the device, and kept
        /// in the configuration the element holds for Config offline.
        /// </summary>
        [Fact, Trait("Category", "Lab")]
        public void RemapRowIsWrittenReadBackAndKeptOffline()
        {
            // Throws InvalidOperationException outside the lab, before any network use.
            Lab.Require();
            // Version is also what GetVirtualDevice receives below when the offline configurator
            // is built.
            var el = new Switch2G214EElement { IpAddress = Remap, Version = 44 };
            el.MonitorConnect();
            // The test goes no further unless the login reaches master level, and this is checked
            // before anything is written.
            Assert.Equal(LoginLevelIxnerenDevice.Master, el.MonitorLogin(LoginLevelIxnerenDevice.Master, "master"));
            var dc = new DeviceConfigurator(el.MonitorDev, false);
            dc.CopyFromDevice(el.MonitorDev);
            dc.SaveAsDefault();

            // The row control offers the inputs and outputs of dc.RemDev; its Value is built from
            // the three combo boxes set below.
            var row = new Rem_RowControl(dc.RemDev) { LineName = "5" };
            ComboBox input = Field<ComboBox>(row, "ui_cb_Input"), ch = Field<ComboBox>(row, "ui_cb_InCh"), output = Field<ComboBox>(row, "ui_cb_Output");
            input.SelectedItem = input.Items.Cast<Rem_Input>().Single(i => i is Rem_InputEthBin);
            // An index above 255 does not fit in one byte, which is the two-byte ID case the
            // summary describes.
            ch.SelectedIndex = 299;
            // Single throws unless exactly one output has Idx 1; the same holds for the ETH BIN
            // input above.
            output.SelectedItem = output.Items.Cast<Rem_Output>().Single(o => o.Idx == 1);
            // The row goes into the remap table entry with Index 4, and the online and offline
            // checks below read that same entry.
            var cfg = dc.Configs.OfType<RemapTable2Config>().Single(c => c.Index == 4);
            cfg.WriteProperty("Remap", row.Value);
            dc.UpdateToDevice(el.MonitorDev);
            dc.ClearUpdate();
            Assert.Equal("03:01:2B:00:01:00:00:00", row.Value.ToString());

            // A second configurator reads the device after the write, so the comparison is with
            // what the device holds, not with dc's copy.
            var online = new DeviceConfigurator(el.MonitorDev, false);
            online.CopyFromDevice(el.MonitorDev);
            // Disconnecting before the assertion ends the session even when the comparison fails.
            el.MonitorDisconnect(true);
            Assert.Equal(row.Value, online.Configs.OfType<RemapTable2Config>().Single(c => c.Index == 4).Remap);

            // CreateSmlDefault stores dc's configuration on the element, where Config offline
            // reads it; from here on no device is used.
            el.DeviceConfig = dc.CreateSmlDefault();
            // Built on the virtual device for the element's product and version, then filled from
            // that stored configuration.
            var offline = new DeviceConfigurator(DeviceIxneren.GetVirtualDevice(el.DeviceProduct, el.Version));
            offline.CopyFromSml(el.DeviceConfig);
            // Setting Value fills the row's combo boxes; the two assertions check that the input
            // type and the channel index survived the round trip.
            var shown = new Rem_RowControl(offline.RemDev) { Value = offline.Configs.OfType<RemapTable2Config>().Single(c => c.Index == 4).Remap };
            Assert.Equal("ETH BIN", Field<ComboBox>(shown, "ui_cb_Input").Text);
            Assert.Equal(299, Field<ComboBox>(shown, "ui_cb_InCh").SelectedIndex);
        }

        /// <summary>
        /// Run mode (MainForm.timer_Monitor_Tick): a contact switched on reaches the LAN-IO module as an input of the
        /// 22-byte frame, and the module's input switches the relay, whose event the project logs.
        /// </summary>
        [Fact, Trait("Category", "Lab")]
        public void RunModeSendsTheContactAndTakesTheRelayOfTheLanIoModule()
        {
            Lab.Require();
            // Leftover files from an earlier run are removed so stage 1 cannot see an old output;
            // File.Delete does not throw when a file is missing.
            File.Delete(LanIo);
            File.Delete(LanIo + ".out");
            var project = new Project();
            project.AddProfileDefault();
            project.Workspaces.Add(new Workspace());
            // The contact and the relay both point to this element, which is how each of them
            // reaches the module.
            var v = new VirtualLan485Element { RxIpAddress = "239.77.0.1", TxIpAddress1 = "239.77.0.2" };
            var contact = new ContactElement { VirtualLan485 = v };
            var rele = new ReleElement { VirtualLan485 = v };
            project.Elements.Add(v);
            project.Elements.Add(contact);
            project.Elements.Add(rele);

            // MainForm's Load shows an About box; the step closes it on every tick so it never
            // blocks the stages.
            var form = new MainForm();
            form.Project = project;
            int stage = 0;
            Run(form, () =>
            {
                foreach (Form f in Application.OpenForms.OfType<DebugAboutForm>().ToList()) f.Close();
                // Stage 0 starts Run mode and switches the contact on. Stage 1 waits for "1" in
                // the output file and then writes "1" as the module's input. Stage 2 waits for the
                // relay and ends the loop.
                switch (stage)
                {
                    case 0:
                        project.Running = true;
                        contact.Active = true;
                        stage = 1;
                        break;
                    case 1:
                        // Only the exact text "1" counts, so an empty or partly written file keeps
                        // stage 1 waiting.
                        if (File.Exists(LanIo + ".out") && File.ReadAllText(LanIo + ".out") == "1")
                        {
                            File.WriteAllText(LanIo, "1");
                            stage = 2;
                        }
                        break;
                    case 2:
                        if (rele.Active)
                        {
                            // Run mode is stopped before the loop ends; the assertion on v.LanIo
                            // expects the connection to be released by then.
                            project.Running = false;
                            return true;
                        }
                        break;
                }
                return false;
            });
            // The input file is removed after the loop, whether or not the stages finished.
            File.Delete(LanIo);

            // The stage in the message shows how far a timed-out run got.
            Assert.True(stage == 2 && rele.Active, "stage " + stage);
            Assert.Null(v.LanIo);
            Assert.Contains(project.Events.OfType<ReleActiveEvent>(), e => e.Rele == rele && e.Active);
        }

        /// <summary>
        /// SelrovoTabDevicesForm, as MainForm.selrovoDevicesToolStripMenuItem_Click opens it: a D6 added to all devices
        /// comes with its inputs and outputs, an input takes a description, and the device is removed with its pins.
        /// </summary>
        [Fact]
        public void SelrovoDevicesAreAddedDescribedAndRemoved()
        {
            // Needs no lab: a new project starts with empty tables.
            var project = new Project();
            var form = new SelrovoTabDevicesForm { Project = project };
            var tree = Field<TreeView>(form, "ui_tv_Devices");
            // These are the project's own tables, so after the form closes they show what its
            // handlers did.
            var devices = (SelrovoTable_Devices)project.SelrovoTables.GetTable("Devices");
            var inputs = (SelrovoTable_DevInputs)project.SelrovoTables.GetTable("Inputs");
            int stage = 0, shownInputs = 0;
            string described = null;
            Run(form, () =>
            {
                // Each tick answers whichever dialog is open: the add dialog gets id 7, the chosen
                // product and OK; the description dialog gets a text and OK.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is SelrovoAddDevice a)
                    {
                        Field<NumericUpDown>(a, "nud_Id").Value = 7;
                        Field<ComboBox>(a, "cb_Product").SelectedItem = ProductSelrovo.ZaltanorD6;
                        a.DialogResult = DialogResult.OK;
                    }
                    else if (f is EnterDescriptionForm d)
                    {
                        d.Description = "Door";
                        d.DialogResult = DialogResult.OK;
                    }
                }
                // Stages advance only while the form is visible, so the count starts once it
                // shows.
                if (!form.Visible) return false;
                // stage++ advances once per visible tick, so cases 0, 10 and 20 run about a second
                // apart (10 ticks of 100 ms). This gives the dialogs opened by the previous case
                // time to be answered. Every other value just returns false.
                switch (stage++)
                {
                    case 0:
                        // The root node is the all-devices node the summary names, and the add
                        // handler adds the new device under it.
                        tree.SelectedNode = tree.Nodes[0];
                        // Posted rather than called, so the modal add dialog runs its own loop
                        // after this tick returns, and later ticks answer it.
                        form.BeginInvoke(new Action(() => Call(form, "ui_btn_AddSelrovo_Click")));
                        return false;
                    case 10:
                        // The added device is the first child of the root, and its first child
                        // holds the inputs, so shownInputs counts the pins listed for it.
                        TreeNode dev = tree.Nodes[0].Nodes[0];
                        shownInputs = dev.Nodes[0].Nodes.Count;
                        // This input node is expected to be the row with PinIdx 1, which case 20
                        // reads back.
                        tree.SelectedNode = dev.Nodes[0].Nodes[1];
                        // Posted as well, because the double-click opens the description dialog.
                        form.BeginInvoke(new Action(() => Call(form, "ui_tv_Devices_DoubleClick")));
                        return false;
                    case 20:
                        described = inputs.Rows.Cast<SelrovoRow_DevInput>().Single(r => r.PinIdx == 1).Description;
                        tree.SelectedNode = tree.Nodes[0].Nodes[0];
                        // Called directly; returning true then closes the form, and Run answers No
                        // to any save question.
                        Call(form, "ui_btn_RemoveSelrovo_Click");
                        return true;
                }
                return false;
            });

            Assert.Equal(6, shownInputs);
            Assert.Equal("Door", described);
            // Removing the device must remove its rows from both tables.
            Assert.Equal(0, devices.Rows.Count);
            Assert.Equal(0, inputs.Rows.Count);
        }
    }
}
