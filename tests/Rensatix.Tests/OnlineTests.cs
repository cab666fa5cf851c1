/*
 * Lab-category xUnit tests that drive the real MainForm against three network devices of different
 * login kinds: plain password, SNMPv2c and SNMPv3. Each test builds a project, then Run shows the
 * form and a timer answers every dialog that opens while a start action calls menu handlers.
 * Afterwards the test checks the collected message texts, the configuration stored in the
 * elements, or values read back from the devices over a new connection. Private fields and
 * handlers are reached by reflection, and the Secrets helper feeds login dialogs from a queue in
 * the order they open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    /// <summary>
    /// The online jobs against the stand-ins of OnlineDevices.txt (plain 2G214E, SNMPv2c 200M214E, SNMPv3 2G6S116E), in the lab:
    /// stubs/lab/lab.sh -f tests/Rensatix.Tests/OnlineDevices.txt -e IxnerenDevice.exe -- dotnet test ... --filter "Category=Lab&amp;FullyQualifiedName~OnlineTests"
    /// </summary>
    [Trait("Category", "Lab")]
    public class OnlineTests
    {
        public OnlineTests()
        {
            // xUnit makes a new instance for each test, so this runs before every test.
            Lab.Require();
        }

        /// <summary>
        /// Address prefix; each element adds the last part of its address.
        /// </summary>
        const string Net = "192.168.77.";
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Builds new element objects on each call, so a test that reconnects uses objects with no
        /// state left from the first session.
        /// </summary>
        static IxnerenElement[] Elements()
        {
            return new IxnerenElement[]
            {
                new Switch2G214EElement { IpAddress = Net + "11", Version = 44 },
                new Switch200M214EElement { IpAddress = Net + "12", Version = 44 },
                new Switch2G6S116EElement { IpAddress = Net + "13", Version = 40 },
            };
        }

        /// <summary>
        /// Runs MainForm's loop: start is called once the form shows, every other form is handed to answer (the About box is
        /// closed, message boxes are noted and closed), and the form closes once start has returned and no dialog is open.
        /// </summary>
        static List<string> Run(Project project, Action<MainForm> start, Action<Form> answer)
        {
            var messages = new List<string>();
            var form = new MainForm();
            form.Project = project;
            // A Windows Forms timer ticks on the UI thread, so the handler can touch forms
            // directly, and it keeps ticking while modal dialogs run their own loops.
            var timer = new Timer { Interval = 200 };
            bool begun = false, returned = false;
            // Hard limit: after 120 seconds the form closes even if start or a dialog never
            // finishes.
            var until = DateTime.Now.AddSeconds(120);
            timer.Tick += (s, e) =>
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList();
                foreach (Form f in open)
                {
                    if (f is DebugAboutForm) f.Close();
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The message text is read from the box's private field, and setting
                        // DialogResult closes the modal box.
                        messages.Add((string)f.GetType().GetField("msgbox_text", Private).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                    else answer(f);
                }
                if (!begun && form.Visible)
                {
                    begun = true;
                    // Queued with BeginInvoke so start runs on the UI thread after this tick
                    // returns; returned is set only when start has finished.
                    form.BeginInvoke(new Action(() => { start(form); returned = true; }));
                }
                else if (returned && open.Count == 0 || DateTime.Now > until)
                {
                    timer.Stop();
                    form.Project.MakeSaved();
                    form.Close();
                }
            };
            timer.Start();
            // Blocks until the form closes, so messages is complete when it is returned.
            Application.Run(form);
            timer.Dispose();
            return messages;
        }

        /// <summary>
        /// A project with the elements placed on its workspace.
        /// </summary>
        static Project Placed(params IxnerenElement[] els)
        {
            var project = new Project();
            var ws = new Workspace();
            project.Workspaces.Add(ws);
            // Items are stacked down the left side, each 40 pixels below the one before; an item
            // 60 high at y 20 puts the next at y 120.
            int y = 20;
            foreach (IxnerenElement el in els)
            {
                ElementItem item = ElementItem.CreateItem(el);
                item.Location = new System.Drawing.Point(20, y);
                y += item.Size.Height + 40;
                project.Elements.Add(el);
                ws.Items.Add(item);
            }
            return project;
        }

        /// <summary>
        /// Selects the element on the active workspace and calls a handler of its context menu, as a click on it does.
        /// </summary>
        static void OnElement(MainForm form, IxnerenElement el, string handler, params object[] args)
        {
            var wss = (WorkspacesControl)typeof(MainForm).GetField("workspacesControl1", Private).GetValue(form);
            WorkspaceControl wsc = wss.ActiveWorkspaceControl;
            // Single throws if the element has no control on the active workspace, or more than
            // one.
            wsc.SelectedControl = wsc.Ctrls.OfType<ItemControl>().Single(c => c.Item is ElementItem && ((ElementItem)c.Item).Element == el);
            MethodInfo m = typeof(WorkspaceControl).GetMethod(handler, Private);
            // With no extra arguments the handler is called as an event handler with a null
            // sender; otherwise the arguments go through unchanged, such as a login level.
            m.Invoke(wsc, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        static void SetText(Form f, string textBox, string text)
        {
            ((TextBox)f.GetType().GetField(textBox, Private).GetValue(f)).Text = text;
        }

        /// <summary>
        /// Answers the login dialogs of each protocol with the given secrets (password, community or v3 user:auth:priv).
        /// </summary>
        static Action<Form> Secrets(Queue<string> secrets)
        {
            return f =>
            {
                // Forms already answered are ignored and each dialog takes the next secret, so the
                // queue must list secrets in the order the dialogs open.
                if (f.DialogResult != DialogResult.None || secrets.Count == 0) return;
                string s = secrets.Dequeue();
                if (f is EnterPasswordForm) ((EnterPasswordForm)f).Password = s;
                else if (f is EnterSnmp2Form) SetText(f, "tb_Community", s);
                else if (f is EnterSnmp3Form)
                {
                    // The SNMPv3 secret has three parts separated by colons; fewer than three
                    // parts throws when t[1] or t[2] is read.
                    string[] t = s.Split(':');
                    SetText(f, "tb_User", t[0]);
                    SetText(f, "tb_Auth", t[1]);
                    SetText(f, "tb_Priv", t[2]);
                }
                f.DialogResult = DialogResult.OK;
            };
        }

        static DeviceConfigurator Offline(IxnerenElement el)
        {
            // A configurator on a virtual device of the element's product and version, filled from
            // the element's saved configuration, lets a test check downloaded values without a
            // connection.
            var c = new DeviceConfigurator(DeviceIxneren.GetVirtualDevice(el.DeviceProduct, el.Version));
            c.CopyFromSml(el.DeviceConfig);
            return c;
        }

        [Fact]
        public void FindDevicesPlacesTheChosenStandInsAndShowsPlacedOnesAsInTheProject()
        {
            var found = new List<EthernetIxnerenDevice[]>();
            var project = new Project();
            project.Workspaces.Add(new Workspace());
            Action<MainForm> find = form =>
            {
                // The menu item is clicked twice: the first search dialog is accepted so its
                // devices are placed, and the second is cancelled and kept only to check
                // InProject.
                var item = (ToolStripMenuItem)typeof(MainForm).GetField("findDevicesToolStripMenuItem", Private).GetValue(form);
                item.PerformClick();
                item.PerformClick();
            };
            Run(project, find, f =>
            {
                var ff = f as FindEthernetIxnerenDevicesForm;
                // Waits for the search to enable OK and answers each dialog only once.
                if (ff == null || !ff.OkEnabled || ff.DialogResult != DialogResult.None) return;
                found.Add(ff.Devices);
                ff.DialogResult = found.Count == 1 ? DialogResult.OK : DialogResult.Cancel;
            });

            // Sorted so that the check does not depend on the order in which devices answer; "-"
            // is the SNMP field of the plain device.
            Assert.Equal(new[] { "Core 20200115000003 40 3", "Gate 20180507000002 44 2", "Hall A 20190312000001 44 -" },
                found[0].Select(d => string.Join(" ", d.Description, d.Serial, d.Firmware, d.SNMP)).OrderBy(x => x));
            Assert.Equal(new[] { "Device200M214E", "Device2G214E", "Device2G6S116E" }, found[0].Select(d => d.Product.ToString()).OrderBy(p => p));
            // Ordering by address string gives the three placed elements in address order.
            var placed = project.Elements.OfType<IxnerenElement>().OrderBy(e => e.IpAddress).ToList();
            Assert.Equal(new[] { "Device2G214E 44 Hall A", "Device200M214E 44 Gate", "Device2G6S116E 40 Core" },
                placed.Select(e => string.Join(" ", e.DeviceProduct, e.Version, e.Description)));
            Assert.Equal(3, project.SelectedWorkspace.Items.OfType<ElementItem>().Count());
            // The second search must report every device as already in the project.
            Assert.All(found[1], d => Assert.True(d.InProject));
        }

        [Fact]
        public void DownloadReadsEachStandInsConfigurationIntoItsElement()
        {
            // The three secrets are used in element order, one for each kind of login dialog.
            IxnerenElement[] els = Elements();
            var messages = Run(Placed(els), form =>
            {
                foreach (IxnerenElement el in els)
                    OnElement(form, el, "tsmi_DeviceDownload_Click");
            }, Secrets(new Queue<string>(new[] { "master", "write", "master:mastermaster:mastermaster" })));

            // Each element's download must report success once.
            Assert.Equal(3, messages.Count(m => m == Resources.InfoStrings.DeviceDownload));
            Assert.Equal(new[] { "Hall A 20190312000001", "Gate 20180507000002", "Core 20200115000003" },
                els.Select(el => Offline(el).Basic).Select(b => b.Description + " " + b.Serial));
        }

        [Fact]
        public void AWrongPasswordCommunityOrUserGivesBadPasswordAndChangesNothing()
        {
            IxnerenElement[] els = Elements();
            // Five login dialogs get wrong secrets: three downloads, going online with the first
            // element, and changing its user password. Only the last one reports
            // IncorrectPassword.
            var messages = Run(Placed(els), form =>
            {
                foreach (IxnerenElement el in els)
                    OnElement(form, el, "tsmi_DeviceDownload_Click");
                OnElement(form, els[0], "tsmi_DeviceOnline_Click");
                OnElement(form, els[0], "ChangePasswordDialog", LoginLevelIxnerenDevice.User);
            }, Secrets(new Queue<string>(new[] { "wrong", "wrong", "master:wrongwrong:mastermaster", "wrong", "wrong" })));

            string bad = Resources.ErrorStrings.BadPassword;
            Assert.Equal(new[] { bad, bad, bad, bad, Resources.ErrorStrings.IncorrectPassword }, messages);
            // A failed download must leave every element without a stored configuration.
            Assert.All(els, el => Assert.Null(el.DeviceConfig));
            Assert.Equal("ixneren", els[0].UserPassword);
            els[0].MonitorConnectUser();    // the user password still holds
            els[0].MonitorDisconnect(true);
        }

        [Fact]
        public void AValueWrittenOnlineIsHeldByTheStandInAndReadBack()
        {
            var el = Elements()[1];
            el.MonitorConnect();
            // An SNMPv2c login with the write community is expected to give master level.
            Assert.Equal(LoginLevelIxnerenDevice.Master, el.MonitorLoginSnmpV2c("write"));
            var dc = new DeviceConfigurator(el.MonitorDev);
            dc.CopyFromDevice(el.MonitorDev);
            dc.SaveAsDefault();
            dc.Basic.Description = "Gate 2";
            // After the baseline is saved from the device, only the description is changed before
            // the update is sent.
            dc.UpdateToDevice(el.MonitorDev);
            el.MonitorDisconnect(true);

            // Reading through a new element shows the device itself kept the value, and the old
            // description is then put back.
            var again = Elements()[1];
            again.MonitorConnect();
            again.MonitorLoginSnmpV2c("write");
            Assert.Equal("Gate 2", again.MonitorDev.Basic.Description);
            again.MonitorDev.Basic.Description = "Gate";
            again.MonitorDisconnect(true);

            // an egress limit below 64 is set to the rate asked for, not switched off
            Assert.Equal(63, WrittenEgressLimit(63));
            Assert.Equal(0, WrittenEgressLimit(0));
        }

        /// <summary>
        /// Writes the limit to the first outgoing rate config of the SNMPv3 device and returns what
        /// a new connection reads back.
        /// </summary>
        static int WrittenEgressLimit(int limit)
        {
            var el = Elements()[2];
            el.MonitorConnect();
            el.MonitorLoginSnmpV3("master", "mastermaster", "mastermaster");
            var dc = new DeviceConfigurator(el.MonitorDev);
            dc.CopyFromDevice(el.MonitorDev);
            dc.SaveAsDefault();
            dc.Configs.OfType<PortRateOut6097Config>().First().Limit = limit;
            dc.UpdateToDevice(el.MonitorDev);
            el.MonitorDisconnect(true);

            var again = Elements()[2];
            again.MonitorConnect();
            again.MonitorLoginSnmpV3("master", "mastermaster", "mastermaster");
            int read = again.MonitorDev.Configs.OfType<PortRateOut6097Config>().First().Limit;
            again.MonitorDisconnect(true);
            return read;
        }

        [Fact]
        public void DeviceStatusKeepsItsValuesReadOnlyAfterARefresh()
        {
            var el = Elements()[0];
            var enabled = new List<bool>();
            Run(Placed(el), form => OnElement(form, el, "tsmi_DeviceStatus_Click"), f =>
            {
                // The enabled guard makes the status form be handled only once, since the timer
                // calls this on every tick.
                if (!(f is DeviceStatusForm) || enabled.Count > 0) return;
                var tabs = (TabControl)f.GetType().GetField("tabControl1", Private).GetValue(f);
                // Picks the first tab whose Tag is a nested TabControl holding enum controls,
                // which is the per-port view.
                TabPage ports = tabs.TabPages.Cast<TabPage>().First(p => p.Tag is TabControl && Enums(p).Any());
                tabs.SelectedTab = ports;
                f.GetType().GetMethod("btn_Refresh_Click", Private).Invoke(f, new object[] { null, EventArgs.Empty });
                // After a refresh, the Enabled state of the combo box inside each enum control on
                // the selected inner tab is recorded; the test needs at least one, and all
                // disabled.
                enabled.AddRange(Enums(((TabControl)ports.Tag).SelectedTab).Select(c => ((Control)typeof(EnumValueControl).GetField("comboBox1", Private).GetValue(c)).Enabled));
                f.Close();
            });

            Assert.NotEmpty(enabled);
            Assert.All(enabled, Assert.False);
        }

        static IEnumerable<EnumValueControl> Enums(Control c)
        {
            // Searches depth first and does not look inside an EnumValueControl once it is found.
            return c.Controls.Cast<Control>().SelectMany(x => x is EnumValueControl ? new[] { (EnumValueControl)x } : Enums(x));
        }

        [Fact]
        public void SyslogListsTheStandInsRecordsNewestFirstWithTheirDatesWholeTimesAndEvents()
        {
            var el = Elements()[2];
            var rows = new List<string>();
            Action<Form> login = Secrets(new Queue<string>(new[] { "master:mastermaster:mastermaster" }));
            Run(Placed(el), form => OnElement(form, el, "tsmi_DeviceSyslog_Click"), f =>
            {
                // Forms other than the syslog form are taken as the login dialog, and the grid is
                // read only after the form's private MyString field reads "DONE".
                if (!(f is DeviceSyslogForm)) login(f);
                else if ((string)f.GetType().GetField("MyString", Private).GetValue(f) == "DONE")
                {
                    var grid = (DataGridView)f.GetType().GetField("dgv_syslog", Private).GetValue(f);
                    foreach (DataGridViewRow r in grid.Rows)
                        rows.Add(string.Join(" ", r.Cells["Date"].Value, ((string)r.Cells["Time"].Value).Trim(), r.Cells["Event"].Value));
                    f.Close();
                }
            });

            // Rows must come newest first, with the date, the whole time and the event text.
            Assert.Equal(new[] { "11.12.2026 2:51:29 Port 4 link", "10.12.2026 23:59:59 Temperature limit" }, rows);
        }

        [Fact]
        public void ChangeMasterPasswordOfAPlainDeviceChangesTheMasterPasswordOnly()
        {
            IxnerenElement[] els = Elements();
            // Three secrets are used in the order the password dialogs open.
            var messages = Run(Placed(els[0]), form => OnElement(form, els[0], "ChangePasswordDialog", LoginLevelIxnerenDevice.Master),
                Secrets(new Queue<string>(new[] { "master", "newmaster", "newmaster" })));

            Assert.Equal(new[] { Resources.InfoStrings.PasswordChanged }, messages);
            // The user login is tried first, to show that the master change left it alone.
            els[0].MonitorConnectUser();    // the user password is the one it was
            els[0].MonitorDisconnect(true);
            els[0].MonitorConnect();
            Assert.Equal(LoginLevelIxnerenDevice.Master, els[0].MonitorLogin(LoginLevelIxnerenDevice.Master, "newmaster"));
            // Puts back the earlier master password so later tests can log in again.
            els[0].MonitorDev.ChangePassword(LoginLevelIxnerenDevice.Master, "master");
            els[0].MonitorDisconnect(true);
        }
    }
}
