/*
 * Tests Run mode and topology discovery on three lab switches. Place adds the switch elements to
 * the project and stacks their items on the first workspace, and Cable adds a cable element and
 * its item between two ports. Run drives MainForm's loop: it waits for the About box to close,
 * runs start once, and closes the form when done holds or the time is up. The run-mode test
 * rewrites two files under /tmp and expects the first cable to turn inactive; the discovery test
 * compares the cables drawn with expected pairs, which Ends makes independent of direction.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Events;
using Rensatix.Forms;
using Rensatix.Items;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    /// <summary>
    /// Run mode and topology discovery against the stand-ins of MonitorDevices.txt, in the lab (built first, outside it):
    /// stubs/lab/lab.sh -f tests/Rensatix.Tests/MonitorDevices.txt --
    ///     xvfb-run -a dotnet test Rensatix.sln --no-build --filter "Category=Lab&amp;FullyQualifiedName~Rensatix.Tests.MonitorTests"
    /// </summary>
    [Trait("Category", "Lab")]
    public class MonitorTests
    {
        public MonitorTests()
        {
            // xUnit creates an instance for each test, so every test of the class throws here
            // outside the lab.
            Lab.Require();
        }

        /// <summary>
        /// Prefix of every lab address; Ends cuts it off by its length.
        /// </summary>
        const string Net = "192.168.77.";

        /// <summary>
        /// Uses project.Workspaces[0], so the project must already hold a workspace. MainForm's
        /// project does, and the discovery test adds one.
        /// </summary>
        static IxnerenElement[] Place(Project project)
        {
            IxnerenElement[] els =
            {
                new Switch2G214EElement { IpAddress = Net + "11", Version = 50 },
                new Switch200M214EElement { IpAddress = Net + "12", Version = 44 },
                new Switch2G6S116EElement { IpAddress = Net + "13", Version = 40 },
            };
            Workspace ws = project.Workspaces[0];
            // Items are stacked with a 40 px gap: with items 100 px tall, they sit at y 20, 160
            // and 300.
            int y = 20;
            foreach (IxnerenElement el in els)
            {
                ElementItem item = ElementItem.CreateItem(el);
                item.Location = new System.Drawing.Point(20, y);
                y += item.Size.Height + 40;
                project.Elements.Add(el);
                ws.Items.Add(item);
            }
            // The order is fixed as listed above, so tests index the array.
            return els;
        }

        /// <summary>
        /// Runs MainForm's loop: closes the About box that its Load shows, then calls start once the main window is
        /// the only one open, and closes the window once start has returned and done() holds, or the time is up.
        /// </summary>
        static void Run(MainForm form, Action<MainForm> start, Func<bool> done, int seconds)
        {
            var timer = new Timer { Interval = 100 };
            // about means the About box was seen and closed; begun means start was posted;
            // returned means start finished, normally or by throwing.
            bool about = false, begun = false, returned = false;
            Exception failed = null;
            var until = DateTime.Now.AddSeconds(seconds);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f is DebugAboutForm) { about = true; f.Close(); }
                // start waits until the About box has been closed and the main window is the only
                // open form, so it does not run behind a dialog.
                if (!begun && about && form.Visible && Application.OpenForms.Count == 1)
                {
                    begun = true;
                    form.BeginInvoke(new Action(() =>
                    {
                        // An exception from start is kept and rethrown after the loop, so it fails
                        // the test instead of escaping inside a message handler; returned is set
                        // either way.
                        try { start(form); }
                        catch (Exception ex) { failed = ex; }
                        returned = true;
                    }));
                }
                else if ((returned && done() || DateTime.Now > until) && !form.IsDisposed)
                {
                    // && binds before ||, so the time limit ends the loop even when start never
                    // returned, and IsDisposed keeps later ticks from closing the form again. Run
                    // mode is stopped and the project marked saved first, so closing does not stop
                    // on a question to save.
                    form.Project.Running = false;
                    form.Project.MakeSaved();
                    form.Close();
                }
            };
            timer.Start();
            Application.Run(form);
            timer.Dispose();
            if (failed != null)
                throw failed;
        }

        static string Ends(CableElement c)
        {
            // Each end becomes the last part of its address plus the port name, and the two are
            // sorted before joining, so a cable reads the same in both directions. P1 of the
            // switch ending in 11 and P1 of the one ending in 12 give "11.P1-12.P1" either way
            // round.
            return string.Join("-", new[] { c.SrcPort, c.DstPort }.Select(p => ((IxnerenElement)p.ParentElement).IpAddress.Substring(Net.Length) + "." + p.Name).OrderBy(x => x));
        }

        static CableElement Cable(Project project, PortElement a, PortElement b)
        {
            var c = new CableElement { SrcPort = a, DstPort = b };
            project.Elements.Add(c);
            project.Workspaces[0].Items.Add(ElementItem.CreateItem(c));
            return c;
        }

        [Fact]
        public void RunModeColoursEachCableByTheLinksOfItsPortsAndLogsAnUnpluggedCable()
        {
            string[] files = { "/tmp/rensatix-lab-links-11", "/tmp/rensatix-lab-links-12" };
            var form = new MainForm();
            IxnerenElement[] els = Place(form.Project);
            // An element outside the lab network; the assertion on its MonitorDev expects Run mode
            // to have left it unconnected.
            var skipped = new Switch2G214EElement { IpAddress = "127.0.0.2", Version = 50 };
            form.Project.Elements.Add(skipped);
            // port(i, name) finds the port of els[i] by name; Single throws if the switch has none
            // or several.
            Func<int, string, PortElement> port = (i, name) => els[i].Ports.Cast<PortElement>().Single(p => p.Name == name);
            CableElement[] cables =
            {
                Cable(form.Project, port(0, "P1"), port(1, "P1")),
                Cable(form.Project, port(0, "P2"), port(2, "P1")),
                Cable(form.Project, port(1, "P3"), port(2, "P2")),
            };
            // Controls.Find with true searches nested children, and Single requires exactly one
            // match.
            var ws = (Rensatix.Controls.WorkspacesControl)form.Controls.Find("workspacesControl1", true).Single();
            CableStatus[] first = null, unplugged = null;
            Run(form, f => ws.Mode = Rensatix.Controls.WorkspaceMode.Run, () =>
            {
                // The first snapshot waits until every cable has left Unknown; the files are then
                // rewritten to change what the lab reports.
                if (first == null && cables.All(c => c.Status != CableStatus.Unknown))
                {
                    first = cables.Select(c => c.Status).ToArray();
                    System.IO.File.WriteAllText(files[0], "1");
                    System.IO.File.WriteAllText(files[1], "");
                }
                else if (first != null && unplugged == null && cables[0].Status != CableStatus.Active)
                {
                    // The second snapshot waits for cable 0 to leave Active. Switching to Move
                    // mode ends Run mode, after which every cable is expected back at Unknown.
                    unplugged = cables.Select(c => c.Status).ToArray();
                    ws.Mode = Rensatix.Controls.WorkspaceMode.Move;
                }
                return unplugged != null;
            }, 30);
            foreach (string file in files)
                System.IO.File.Delete(file);

            // Cable 2 is inactive from the start, and only cable 0 changes after the files are
            // rewritten.
            Assert.Equal(new[] { CableStatus.Active, CableStatus.Active, CableStatus.Inactive }, first);
            Assert.Equal(new[] { CableStatus.Inactive, CableStatus.Active, CableStatus.Inactive }, unplugged);
            // The last cable event must be cable 0 going inactive.
            CableActiveEvent ev = form.Project.Events.OfType<CableActiveEvent>().Last();
            Assert.Same(cables[0], ev.Cable);
            Assert.False(ev.Active);
            Assert.Null(skipped.MonitorDev);
            Assert.All(cables, c => Assert.Equal(CableStatus.Unknown, c.Status));
        }

        [Fact]
        public void DiscoverTopologyEndsAndDrawsTheCablesTheStandInsReport()
        {
            // what Project > Discover topology runs (MainForm.toolStripMenuItem5_Click): the dialog closes itself when all are read
            var project = new Project();
            project.Workspaces.Add(new Workspace());
            IxnerenElement[] els = Place(project);
            var spare = new Switch200M214EElement { IpAddress = Net + "15", Version = 44 };   // no neighbours: its walks end at endOfMibView
            project.Elements.Add(spare);
            // Shown modally without a MainForm; ShowDialog returns when the dialog closes.
            new DiscoverTopology(new System.Drawing.Point(400, 300)) { Project = project }.ShowDialog();
            var wc = new Rensatix.Controls.WorkspaceControl { Project = project, Workspace = project.Workspaces[0] };
            // CreateTopologyCables turns what discovery stored on the elements into cable elements
            // of the project.
            wc.CreateTopologyCables(project.Elements.OfType<IxnerenElement>().ToArray());

            string[] cables = project.Elements.OfType<CableElement>().Select(Ends).OrderBy(x => x).ToArray();
            // Only two cables are expected, even though three switches and a spare were read.
            Assert.Equal(new[] { "11.P1-12.P1", "11.P2-13.P1" }, cables);
            Assert.Empty(spare.Lldp.Remote);
        }
    }
}
