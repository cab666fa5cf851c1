/*
 * Checks the help panel, event actions, the action setting form and monitor mode. The help test
 * runs in a temporary working directory and builds a second HelpControl to stand in for a restart.
 * The contact test sends its mail to a one-client SMTP server on a background thread. The monitor
 * test drives MainForm with its own timer, answering password prompts in a fixed order and moving
 * a step counter only when no dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Rensatix.Actions;
using Rensatix.Controls;
using Rensatix.Elements;
using Rensatix.Filters;
using Rensatix.Forms;
using Rensatix.Help;
using Rensatix.Items;
using Rensatix.Settings;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Rensatix.Tests
{
    public class PanelsTests
    {
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>
        /// Collects every item under menuStrip_Main, descending into each drop-down. Single throws
        /// if the name is missing or repeated.
        /// </summary>
        static ToolStripItem MenuItem(Form form, string name)
        {
            var items = new List<ToolStripItem>();
            var strip = (MenuStrip)form.Controls.Find("menuStrip_Main", true)[0];
            Action<ToolStripItemCollection> add = null;
            add = col =>
            {
                foreach (ToolStripItem i in col)
                {
                    items.Add(i);
                    if (i is ToolStripDropDownItem d) add(d.DropDownItems);
                }
            };
            add(strip.Items);
            return items.Single(i => i.Name == name);
        }

        /// <summary>
        /// Returns the text of every Label inside the help view, which is how the shown page is
        /// read.
        /// </summary>
        static string[] ViewTexts(Form host)
        {
            Control view = host.Controls.Find("topicViewHelpControl1", true)[0];
            return All(view).OfType<Label>().Select(l => l.Text).ToArray();
        }

        [Fact]
        public void HelpPageEditedAndSavedShowsInTheViewAfterARestartInsteadOfTheBuiltInOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), "help-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            string oldDir = Environment.CurrentDirectory;
            CultureInfo oldCulture = Thread.CurrentThread.CurrentUICulture;
            // The working directory points at an empty temporary folder, so any help files the
            // control reads or writes by relative path stay there. The folder is deleted at the
            // end.
            Environment.CurrentDirectory = dir;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            try
            {
                var req = new ToolHoverReq("toolStripButton_Run");
                var host = new Form();
                var help = new HelpControl();
                host.Controls.Add(help);
                host.Show();
                var p = new Project();
                help.Project = p;
                // Before any edit, the request for the Run button shows the built-in page.
                p.CallHelpRequest(req);
                Assert.Contains(ViewTexts(host), t => t.StartsWith("Runs the project"));

                var tabs = (TabControl)host.Controls.Find("helplTabControl", true)[0];
                tabs.SelectedTab = tabs.TabPages["editTabPage"];
                TextBox text = host.Controls.Find("tb_Text", true).OfType<TextBox>().Single();
                Assert.StartsWith("Runs the project", text.Text);
                text.Text = "Starts the monitoring.";
                ((Button)host.Controls.Find("btn_Save", true)[0]).PerformClick();
                // The first host is disposed, so what the second control shows must come from what
                // was saved, not from the first instance.
                host.Dispose();

                var restarted = new Form();
                var help2 = new HelpControl();
                restarted.Controls.Add(help2);
                restarted.Show();
                var p2 = new Project();
                help2.Project = p2;
                p2.CallHelpRequest(req);
                string[] texts = ViewTexts(restarted);
                restarted.Dispose();

                Assert.Contains("Starts the monitoring.", texts);
                Assert.DoesNotContain(texts, t => t.StartsWith("Runs the project"));
            }
            finally
            {
                Environment.CurrentDirectory = oldDir;
                Thread.CurrentThread.CurrentUICulture = oldCulture;
                Directory.Delete(dir, true);
            }
        }

        // a one-mail SMTP server on 127.0.0.1: returns the port, and the message text once the client quits
        static int StartSmtpSink(out Func<string> received)
        {
            // Port 0 lets the system pick a free port, which is read from LocalEndpoint once Start
            // has bound it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string mail = null;
            var sink = new Thread(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                using (NetworkStream s = c.GetStream())
                {
                    var r = new StreamReader(s, Encoding.ASCII);
                    var w = new StreamWriter(s, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    var data = new StringBuilder();
                    bool inData = false;
                    string line;
                    // The sink replies 250 to every command except DATA and QUIT. Lines between
                    // DATA and a lone "." are collected as sent.
                    w.WriteLine("220 sink");
                    while ((line = r.ReadLine()) != null)
                    {
                        if (inData)
                        {
                            if (line == ".") { inData = false; w.WriteLine("250 queued"); }
                            else data.AppendLine(line);
                        }
                        else if (line.StartsWith("DATA")) { inData = true; w.WriteLine("354 go on"); }
                        else if (line.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
                        else w.WriteLine("250 ok");
                    }
                    mail = data.ToString();
                }
                listener.Stop();
            }) { IsBackground = true };
            sink.Start();
            // received waits up to 10 s for the sink to finish; if the client has not sent QUIT by
            // then, the mail is still null.
            received = () => { sink.Join(10000); return mail; };
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public void ContactClickedInRunModeGoesToTheEventsAndToTheLogFileAndMailFilteredOnIt()
        {
            string log = Path.Combine(Path.GetTempPath(), "events-" + Guid.NewGuid() + ".log");
            int port = StartSmtpSink(out Func<string> received);

            var p = new Project();
            p.AddProfileDefault();
            var door = new ContactElement { Name = "Door" };
            var window = new ContactElement { Name = "Window" };
            p.Elements.Add(door);
            p.Elements.Add(window);
            var file = new LogFileAction { Filename = log };
            // The log file action is filtered on the door element only, while the mail action is
            // filtered on the door's Active property.
            file.Filters.Add(new ElementFilter { Element = door });
            p.Actions.Add(file);
            var mail = new SendEmailAction { SmtpServer = "127.0.0.1", SmtpPort = port, FromEmail = "rensatix@lab.local", ToEmail = "operator@lab.local" };
            mail.Filters.Add(new ElementFilter { Element = door, Property = "Active" });
            p.Actions.Add(mail);

            // what a click on a contact does in Run mode (WorkspaceControl.ModeRun_MouseDown)
            window.Active = !window.Active;
            door.Active = !door.Active;

            string[] lines = File.ReadAllLines(log);
            File.Delete(log);
            Assert.Equal(2, p.Events.Count);
            Assert.EndsWith("Contact Door active", Assert.Single(lines));
            Assert.Contains("Contact Door active", received());
        }

        [Fact]
        public void EveryActionOfTheChoiceOpensForEditingAsTheActionListEditsIt()
        {
            // Each kind of action is copied and set on a SettingForm; the test passes if none of
            // them throws.
            foreach (EventAction a in new EventAction[] { new LogAction(), new DialogAction(), new PlaySoundAction(), new SendEmailAction(), new LogFileAction() })
            {
                using (var form = new SettingForm())
                {
                    form.Setting = a.CreateCopy();
                }
            }
        }

        [Fact]
        public void MonitorModeStartOpensTheMonitorFileRunningWithEditingLockedAndOptionsAskTheUnlockPassword()
        {
            string path = Path.Combine(Path.GetTempPath(), "monitor-" + Guid.NewGuid() + ".sml");
            var saved = new Project { Name = "Hall" };
            saved.Workspaces.Add(new Workspace());
            // The saved project has its own password, separate from the unlock password in the app
            // settings.
            saved.SecurePassword = "secret";
            saved.SaveFile(path);

            // The app settings are replaced to start in monitor mode on this file; the finally
            // puts back the old settings.
            AppSetting old = Properties.Settings.Default.AppSetting;
            Properties.Settings.Default.AppSetting = new AppSetting { MonitorMode = true, MonitorFileName = path, MonitorUnlockPassword = "unlock" };
            int passwords = 0, settingsShown = 0, step = 0;
            var answered = new HashSet<Form>();
            bool running = false, projectMenu = true, newMenu = true;
            try
            {
                var form = new MainForm();
                ToolStripItem item = MenuItem(form, "optionsToolStripMenuItem");
                // PerformClick runs the handler at once, and any modal dialog blocks it. So step
                // only advances after all the dialogs from this Options click have closed, for
                // example from 1 to 2.
                Action options = () => { item.PerformClick(); step++; }; // Tools > Options; the step moves on once its dialogs are gone
                var timer = new Timer { Interval = 100 };
                var started = DateTime.Now;
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f is DebugAboutForm) f.Close();
                        else if (f is EnterPasswordForm pf && answered.Add(pf))
                        {
                            passwords++;
                            // Prompts are answered in order with "secret", "wrong" and "unlock".
                            // The HashSet makes sure each dialog is answered once, even though it
                            // is seen on several ticks.
                            pf.Password = passwords == 1 ? "secret" : passwords == 2 ? "wrong" : "unlock";
                            pf.DialogResult = DialogResult.OK;
                        }
                        else if (f is AppSettingsForm af && answered.Add(af)) { settingsShown = passwords; af.DialogResult = DialogResult.Cancel; }
                        else if (f.GetType().Name.Contains("MessageBox")) f.DialogResult = DialogResult.No;
                    }
                    // After 30 s every open form is disposed so that the loop ends.
                    if (DateTime.Now - started > TimeSpan.FromSeconds(30))
                        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    // Steps move on only when the main form is the sole open form.
                    if (Application.OpenForms.Count > 1) return;
                    // Step 0 waits until the monitor file is loaded, then records whether it is
                    // running and whether the project and new project menus are enabled, before
                    // the first Options click.
                    if (step == 0 && form.Visible && form.Project.Name == "Hall")
                    {
                        step = 1;
                        running = form.Project.Running;
                        projectMenu = MenuItem(form, "projectToolStripMenuItem").Enabled;
                        newMenu = MenuItem(form, "newProjectToolStripMenuItem").Enabled;
                        form.BeginInvoke(options);
                    }
                    else if (step == 2)
                    {
                        step = 3;
                        form.BeginInvoke(options);
                    }
                    else if (step == 4)
                    {
                        step = 5;
                        // After the second Options click has finished, the main form is closed,
                        // which ends Application.Run.
                        form.BeginInvoke(new Action(form.Close));
                    }
                };
                timer.Start();
                Application.Run(form);
                timer.Stop();
            }
            finally
            {
                Properties.Settings.Default.AppSetting = old;
                File.Delete(path);
            }

            Assert.True(running);
            Assert.False(projectMenu);
            Assert.False(newMenu);
            Assert.Equal(3, passwords);
            Assert.Equal(3, settingsShown);
        }
    }
}
