/*
 * Round-trips a project through SaveFile and OpenFile, and drives MainForm through its own message
 * loop to check the new-project and password flows. RunMainForm starts the form with
 * Application.Run and polls it from a 100 ms timer. On each tick it closes the about form and
 * hands other dialogs to the test's answer callback. Only when no dialog is open does it call the
 * step callback, and it closes the form once step returns true. Click and FocusWorkspace post
 * their work with BeginInvoke so it runs inside that loop. Saved files go to GUID-named temp paths
 * and are deleted after being read back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Actions;
using Rensatix.Elements;
using Rensatix.Filters;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Profiles;
using Rensatix.Selrovo;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    public class ProjectTests
    {
        static string TempFile()
        {
            // A new GUID on each call keeps tests from sharing a file.
            return Path.Combine(Path.GetTempPath(), "project-" + Guid.NewGuid() + ".sml");
        }

        // Runs MainForm's loop: answer closes each dialog; while none is open, step drives the form until it returns true.
        static void RunMainForm(MainForm form, Action<Form> answer, Func<bool> step)
        {
            // A Windows Forms timer ticks on the UI thread, and it also ticks while a modal dialog
            // runs its own loop, so dialogs opened by a menu handler still get answered.
            var timer = new Timer { Interval = 100 };
            var started = DateTime.Now;
            timer.Tick += (s, e) =>
            {
                // Every open form other than the main one counts as a dialog. The list is a
                // snapshot, so closing a dialog doesn't change the collection being enumerated.
                var dialogs = Application.OpenForms.Cast<Form>().Where(f => f != form).ToList();
                foreach (Form f in dialogs)
                {
                    // The about form is closed without calling answer. Other dialogs go to answer
                    // only while their DialogResult is still None, so a dialog that was answered
                    // but is still open isn't answered twice.
                    if (f is DebugAboutForm) f.Close();
                    else if (f.DialogResult == DialogResult.None) answer(f);
                }
                // step runs only while the main form is shown and nothing else is open. When it
                // returns true, Close is posted instead of being called from inside the tick.
                if (form.Visible && dialogs.Count == 0 && step())
                    form.BeginInvoke(new Action(form.Close));
                // After 30 seconds the thread's loop is ended, so the test fails on its asserts
                // instead of hanging.
                if (DateTime.Now - started > TimeSpan.FromSeconds(30)) Application.ExitThread();
            };
            Exception error = null;
            // Application.Run routes exceptions from the loop to ThreadException instead of
            // throwing them. The first one is kept and asserted null after the loop ends.
            System.Threading.ThreadExceptionEventHandler fail = (s, e) => { error = error ?? e.Exception; };
            Application.ThreadException += fail;
            timer.Start();
            Application.Run(form);
            timer.Stop();
            // The static handler is removed before the assert, so later tests don't write into
            // this test's variable.
            Application.ThreadException -= fail;
            Assert.Null(error);
        }

        static void Click(MainForm form, string item)
        {
            // Only the first level of each top menu's drop-down is searched. Single throws if the
            // name is missing or appears twice.
            var menu = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>());
            form.BeginInvoke(new Action(menu.Single(m => m.Name == item).PerformClick));
        }

        // As a click on the canvas does: the focus goes into the workspace's tab page.
        static void FocusWorkspace(MainForm form)
        {
            // workspacesControl1 is private, so it is read by reflection. If the name doesn't
            // match a field, GetField gives null and the call fails.
            var wss = (Rensatix.Controls.WorkspacesControl)typeof(MainForm).GetField("workspacesControl1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            wss.ActiveWorkspaceControl.Select();
        }

        [Fact]
        public void SavedProjectOpensWithItsElementsWorkspaceItemsProfilesActionsAndSelrovoTables()
        {
            // as MainForm.NewProject, a drop from Project elements, the wire mode and DeviceSelrovoConfigForm make it
            var project = new Project { Name = "Lab" };
            var ws = new Workspace { Name = "Hall" };
            project.Workspaces.Add(ws);
            // The profiles read back are Camera, Server and then Cameras, so the entries added by
            // AddProfileDefault come before the one added here.
            project.AddProfileDefault();
            var a = new Switch200M214Element { Name = "A" };
            var b = new Switch200M214Element { Name = "B" };
            foreach (var sw in new[] { a, b })
            {
                project.Elements.Add(sw);
                ws.Items.Add(ElementItem.CreateItem(sw));
            }
            var cable = new CableItem();
            // Port 0 of A connects to port 2 of B. After reopening, the same indices must resolve
            // to the reopened switches' own port objects.
            cable.Element.SrcPort = a.Ports[0];
            cable.Element.DstPort = b.Ports[2];
            project.Elements.Add(cable.Element);
            ws.Items.Add(cable);
            ws.Items.Add(new LabelItem { Text = "Rack 1", Location = new Point(40, 60) });
            project.Profiles.Add(new Profile { Name = "Cameras", VlanEnable = true, VlanId = 12 });
            var log = new LogFileAction { Filename = "events.log" };
            log.Filters.Add(new ElementFilter { Element = b, Property = "Name" });
            project.Actions.Add(log);
            // AddSelrovoDevice reports success with true. The device row is looked up by its
            // SelrovoId after reopening.
            Assert.True(project.AddSelrovoDevice(new SelrovoRow_Device { SelrovoId = "5", ConnId = "1", SelrovoProduct = "D6", SelrovoDescription = "Door" }));
            project.SecurePassword = "secret12";
            string path = TempFile();
            project.SaveFile(path);

            var opened = Project.OpenFile(path, "secret12");
            File.Delete(path);

            Assert.True(opened.IsSaved);
            Assert.Equal("Lab", opened.Name);
            Assert.Equal("secret12", opened.SecurePassword);
            var els = opened.Elements.Cast<Element>().ToList();
            // The cable element was never given a name here, yet it reads back as Cable. Element
            // order is kept.
            Assert.Equal(new[] { "A", "B", "Cable" }, els.Select(e => e.Name));
            var oa = (Switch200M214Element)els[0];
            var ob = (Switch200M214Element)els[1];
            var oc = (CableElement)els[2];
            Assert.Same(oa.Ports[0], oc.SrcPort);
            Assert.Same(ob.Ports[2], oc.DstPort);

            var ows = Assert.Single(opened.Workspaces.Cast<Workspace>());
            Assert.Equal("Hall", ows.Name);
            var items = ows.Items.Cast<WorkspaceItem>().ToList();
            // Items created through ElementItem.CreateItem for the switches come back as
            // SwitchItem, and the workspace keeps the items' order.
            Assert.Equal(new[] { typeof(SwitchItem), typeof(SwitchItem), typeof(CableItem), typeof(LabelItem) }, items.Select(i => i.GetType()));
            Assert.Same(oa, ((ElementItem)items[0]).Element);
            Assert.Same(oc, ((CableItem)items[2]).Element);
            Assert.Equal("Rack 1", ((LabelItem)items[3]).Text);
            Assert.Equal(new Point(40, 60), items[3].Location);

            var profiles = opened.Profiles.Cast<Profile>().ToList();
            Assert.Equal(new[] { "Camera", "Server", "Cameras" }, profiles.Select(p => p.Name));
            Assert.True(profiles[1].EgressEnableMulticast);
            Assert.Equal(12, profiles[2].VlanId);
            // The first action is a LogAction that this test did not add, and the LogFileAction
            // added here comes second.
            var actions = opened.Actions.Cast<EventAction>().ToList();
            Assert.IsType<LogAction>(actions[0]);
            var olog = Assert.IsType<LogFileAction>(actions[1]);
            Assert.Equal("events.log", olog.Filename);
            // The filter points at the reopened B object itself, not at an equal copy.
            Assert.Same(ob, ((ElementFilter)olog.Filters[0]).Element);

            var devices = opened.SelrovoTables.GetTable("Devices").Rows.Cast<SelrovoRow_Device>();
            Assert.Equal("Door", Assert.Single(devices, d => d.SelrovoId == "5").SelrovoDescription);
            // The Inputs table holds six rows after reopening, although this test added no input
            // rows.
            Assert.Equal(6, opened.SelrovoTables.GetTable("Inputs").Rows.Count);
        }

        [Fact]
        public void NewProjectAsksToSaveTheChangedOneAndHoldsOneWorkspaceTheDefaultProfilesAndAction()
        {
            bool saveAsked = false, done = false;
            var form = new MainForm();
            RunMainForm(form, f =>
            {
                // Message boxes are recognised by their type name. Other dialogs are ignored here.
                if (!f.GetType().Name.Contains("MessageBox")) return;
                saveAsked = true;
                f.DialogResult = DialogResult.No;
            }, () =>
            {
                // The first call changes the project and clicks New. After the save prompt has
                // been answered No, the next call ends the run.
                if (done) return true;
                form.Project.Elements.Add(new Switch200M214Element());
                FocusWorkspace(form);
                Click(form, "newProjectToolStripMenuItem");
                done = true;
                return false;
            });

            Assert.True(saveAsked);
            // Because the answer was No, the new project replaces the changed one without saving
            // it: it has no elements and one workspace.
            Assert.Empty(form.Project.Elements);
            Assert.Single(form.Project.Workspaces);
            Assert.Equal(new[] { "Camera", "Server" }, form.Project.Profiles.Cast<Profile>().Select(p => p.Name));
            Assert.IsType<LogAction>(Assert.Single(form.Project.Actions.Cast<EventAction>()));
            Assert.True(form.Project.IsSaved);
        }

        [Fact]
        public void ChangedPasswordIsTheOneTheNextOpenAsksAndAWrongOneLeavesANewProject()
        {
            string path = TempFile();
            var saved = new Project { Name = "Lab" };
            saved.Workspaces.Add(new Workspace());
            saved.Elements.Add(new Switch200M214Element());
            saved.SecurePassword = "secret12";
            saved.SaveFile(path);

            // The answers go out in this order: the startup open with the original password, the
            // change-password prompt with the new one, and the reopen with the old one, which no
            // longer matches.
            var passwords = new[] { "secret12", "changed9", "secret12" };
            int asked = 0, step = 0;
            bool badPassword = false;
            var form = new MainForm();
            form.OpenProjectOnStartup(path);
            RunMainForm(form, f =>
            {
                if (f is EnterPasswordForm p)
                {
                    p.Password = passwords[asked++];
                    p.DialogResult = DialogResult.OK;
                }
                else if (f.GetType().Name.Contains("MessageBox"))
                {
                    badPassword = true;
                    f.DialogResult = DialogResult.OK;
                }
            }, () =>
            {
                switch (step++)
                {
                    case 0: Click(form, "changeProjectPasswordToolStripMenuItem"); return false;
                    // The rename is checked later, at the open with the new password, to prove the
                    // save used that password.
                    case 1: form.Project.Name = "Saved"; Click(form, "saveProjectToolStripMenuItem"); return false;
                    case 2:
                        FocusWorkspace(form);
                        // OpenProject is private, so it is invoked by reflection and posted so
                        // that its password dialog and error box run inside the loop.
                        var open = typeof(MainForm).GetMethod("OpenProject", BindingFlags.Instance | BindingFlags.NonPublic);
                        form.BeginInvoke(new Action(() => open.Invoke(form, new object[] { path })));
                        return false;
                    default: return true;
                }
            });

            // Three answers were given, so the password change asked only once.
            Assert.Equal(3, asked);
            Assert.Equal("Saved", Project.OpenFile(path, "changed9").Name);
            File.Delete(path);
            Assert.True(badPassword);
            // After the failed open, the form holds an empty, saved project with no file name
            // instead of the one it had.
            Assert.Empty(form.Project.Elements);
            Assert.Single(form.Project.Workspaces);
            Assert.Equal("", form.FileNameProject);
            Assert.True(form.Project.IsSaved);
        }
    }
}
