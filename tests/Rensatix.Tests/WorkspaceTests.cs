/*
 * Exercises the workspace canvas without a real mouse. Raise calls the controls' protected event
 * handlers by reflection with hand-built event args, and Drop, Mouse and Wire use it to drop
 * items, click, and drag a cable between two port points. PortPoint asks each DeviceControl for a
 * port's point until one knows the port, and Reachable checks that hit-testing at that point
 * returns the same port. The tests cover palette drops, cabling, save and reopen, selection and
 * delete across two workspaces, zoom, reopening a closed tab, and printing one page per workspace.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Elements;
using Rensatix.Items;
using Rensatix.Print;
using Rensatix.Settings;
using Xunit;

namespace Rensatix.Tests
{
    public class WorkspaceTests
    {
        // The mouse, key and drop events reach WorkspaceControl's handlers as Windows Forms raises them.
        static void Raise(object c, string on, EventArgs e)
        {
            // The overload is chosen by the exact runtime type of e, so e must be the type that
            // the handler declares.
            c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        static void Drop(WorkspaceControl wc, WorkspaceItem item, Point at)
        {
            // DragEventArgs carries screen coordinates, so the client point is converted first.
            Point s = wc.PointToScreen(at);
            // The data object wraps the item itself, with every effect allowed, Copy as the
            // effect, and no key state.
            Raise(wc, "OnDragDrop", new DragEventArgs(new DataObject(item), 0, s.X, s.Y, DragDropEffects.All, DragDropEffects.Copy));
        }

        static void Mouse(WorkspaceControl wc, Point p, bool click)
        {
            // The move comes first, as a real pointer reaches the point before it presses.
            Raise(wc, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            if (!click) return;
            Raise(wc, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Raise(wc, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
        }

        // Wire mode: press on port a, drag onto port b, release there.
        static void Wire(WorkspaceControl wc, Point a, Point b)
        {
            Raise(wc, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, a.X, a.Y, 0));
            Raise(wc, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, a.X, a.Y, 0));
            // The move between press and release carries the Left button, so it counts as a drag
            // with the button held.
            Raise(wc, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, b.X, b.Y, 0));
            Raise(wc, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, b.X, b.Y, 0));
        }

        static void Click(ToolStripItem item)
        {
            typeof(ToolStripItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item, new object[] { EventArgs.Empty });
        }

        static Point PortPoint(WorkspaceControl wc, PortElement port)
        {
            // First throws if no device control knows the port.
            return wc.Ctrls.OfType<DeviceControl>().Select(dc => dc.GetPointOfPort(port)).First(p => p.HasValue).Value;
        }

        // Is the port the one found at its own point (not covered by a neighbour)?
        static bool Reachable(WorkspaceControl wc, PortElement port)
        {
            // If a neighbouring port covers this port's point, hit-testing returns the neighbour
            // and the result is false.
            return wc.Ctrls.OfType<DeviceControl>().Select(dc => dc.GetPortControlAtPoint(PortPoint(wc, port))).First(pc => pc != null).Item.Element == port;
        }

        static WorkspaceControl NewWorkspaceControl(Project project, Workspace ws)
        {
            return new WorkspaceControl { Project = project, Workspace = ws };
        }

        [Fact]
        public void OneEntryOfEachPaletteFamilyIsPlacedCabledSavedAndOpened()
        {
            var project = new Project();
            var ws = new Workspace();
            project.Workspaces.Add(ws);
            // Each top node of the add-element tree is a family, and each child node's Tag holds
            // the item it drops.
            var palette = (TreeView)new ProjectControl { Project = project }.Controls.Find("treeView_AddElement", true).Single();
            var wc = NewWorkspaceControl(project, ws);

            // What treeView_AddElement_ItemDrag hands to DoDragDrop: a copy of the entry's item
            // (of the Ixneren family a switch, whose ports take the camera's cable).
            int x = 40;
            foreach (TreeNode family in palette.Nodes)
            {
                // A SwitchItem is preferred in each family; otherwise the family's first entry is
                // used.
                TreeNode entry = family.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Tag.GetType() == typeof(SwitchItem)) ?? family.Nodes[0];
                Drop(wc, (WorkspaceItem)((WorkspaceItem)entry.Tag).CreateCopy(), new Point(x, 100));
                // Items land at x = 40, 220, 400 and so on, all at y 100.
                x += 180;
            }
            Assert.Equal(palette.Nodes.Count, ws.Items.Count);
            // Each drop adds one workspace item and one control.
            Assert.Equal(ws.Items.Count, wc.Ctrls.Count);
            Assert.Equal(new Point(40, 100), ws.Items[0].Location);

            var devices = ws.Items.OfType<DeviceItem>().Select(i => (DeviceElement)i.Element).ToList();
            // Exactly two of the placed items are devices; the cable runs from the first one to
            // the second.
            Assert.Equal(2, devices.Count);
            DeviceElement a = devices[0], b = devices[1];
            Assert.All(devices, d => Assert.Contains(d, project.Elements.OfType<DeviceElement>()));
            Assert.All(devices.SelectMany(d => d.Ports.OfType<PortElement>(), (d, p) => p.ParentElement == d), Assert.True);

            PortElement pa = a.Ports.OfType<PortElement>().First();
            // pb is b's first port that is not covered by a neighbour and that a cable starting at
            // pa would accept.
            PortElement pb = b.Ports.OfType<PortElement>().First(p => Reachable(wc, p) && new CableElement { SrcPort = pa }.CanConnectToPort(p));

            wc.Mode = WorkspaceMode.Wire;
            Wire(wc, PortPoint(wc, pa), PortPoint(wc, pb));
            // pb has its cable now: CableElement.CanConnectToPort refuses a second one onto it.
            Wire(wc, PortPoint(wc, pa), PortPoint(wc, pb));

            CableElement cable = project.Elements.OfType<CableElement>().Single();
            Assert.Same(pa, cable.SrcPort);
            Assert.Same(pb, cable.DstPort);
            Assert.Single(ws.Items.OfType<CableItem>());

            string path = Path.Combine(Path.GetTempPath(), "workspace-" + Guid.NewGuid() + ".sml");
            project.SecurePassword = "secret";
            project.SaveFile(path);
            Project opened = Project.OpenFile(path, "secret");
            File.Delete(path);

            Workspace ows = opened.Workspaces.OfType<Workspace>().Single();
            Assert.Equal(ws.Items.OfType<WorkspaceItem>().Select(i => i.GetType()), ows.Items.OfType<WorkspaceItem>().Select(i => i.GetType()));
            CableElement ocable = opened.Elements.OfType<CableElement>().Single();
            var odevices = ows.Items.OfType<DeviceItem>().Select(i => (DeviceElement)i.Element).ToList();
            Assert.Same(odevices[0].Ports.OfType<PortElement>().First(), ocable.SrcPort);
            // The destination is matched by its index in b's ports, because the reopened device
            // holds new port objects.
            Assert.Same(odevices[1].Ports.OfType<PortElement>().ElementAt(b.Ports.IndexOf(pb)), ocable.DstPort);

            var owc = NewWorkspaceControl(opened, ows);
            CableItem ocableItem = ows.Items.OfType<CableItem>().Single();
            // A new control over the reopened workspace puts the cable's end points exactly on the
            // two port points.
            Assert.Equal(PortPoint(owc, ocable.SrcPort), ocableItem.PointA);
            Assert.Equal(PortPoint(owc, ocable.DstPort), ocableItem.PointB);
        }

        [Fact]
        public void ClickedCableIsSelectedAndDeleteRemovesAnElementOnlyWhenNoWorkspaceShowsIt()
        {
            var project = new Project();
            Workspace ws1 = new Workspace(), ws2 = new Workspace();
            project.Workspaces.Add(ws1);
            project.Workspaces.Add(ws2);
            var wc1 = NewWorkspaceControl(project, ws1);
            var wc2 = NewWorkspaceControl(project, ws2);

            Drop(wc1, new DeviceItem(), new Point(100, 100));
            // The two devices are dropped 300 apart on the first workspace.
            Drop(wc1, new DeviceItem(), new Point(400, 100));
            var devices = ws1.Items.OfType<DeviceItem>().Select(i => (DeviceElement)i.Element).ToList();
            // The first device is shown on the second workspace too (dragged from the project's element list).
            Drop(wc2, ElementItem.CreateItem(devices[0]), new Point(100, 100));
            wc1.Mode = WorkspaceMode.Wire;
            Point pa = PortPoint(wc1, devices[0].Ports[0]), pb = PortPoint(wc1, devices[1].Ports[0]);
            Wire(wc1, pa, pb);
            wc1.Mode = WorkspaceMode.Move;

            // The click lands midway between the two port points, 2 pixels below them, on the
            // cable's line.
            Mouse(wc1, new Point((pa.X + pb.X) / 2, pa.Y + 2), true);
            Assert.IsType<CableElement>(project.SelectedElement);
            Raise(wc1, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Empty(project.Elements.OfType<CableElement>());

            // (102, 102) lies just inside the device dropped at (100, 100).
            Mouse(wc1, new Point(102, 102), true);
            Assert.Same(devices[0], project.SelectedElement);
            Raise(wc1, "OnKeyDown", new KeyEventArgs(Keys.OemPeriod));   // its key code holds Delete's bits
            // Nothing was removed, so a key that shares Delete's bits isn't taken for Delete.
            Assert.Equal(2, ws1.Items.Count);
            Raise(wc1, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            // The item leaves ws1, but the element stays in the project because ws2 still shows
            // it.
            Assert.Single(ws1.Items);
            Assert.Contains(devices[0], project.Elements.OfType<DeviceElement>());

            Mouse(wc2, new Point(102, 102), true);
            Raise(wc2, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Empty(ws2.Items);
            // Deleting the last item that shows the element removes the element from the project.
            Assert.DoesNotContain(devices[0], project.Elements.OfType<DeviceElement>());
        }

        [Fact]
        public void ZoomedWorkspaceIsDrawnWholeAtItsNewSize()
        {
            var project = new Project();
            var ws = new Workspace();
            project.Workspaces.Add(ws);
            var wsc = new WorkspacesControl { Project = project };
            var tools = (ToolStrip)wsc.Controls.Find("toolStrip1", true).Single();
            WorkspaceControl wc = wsc.ActiveWorkspaceControl;

            tools.Items["toolStripButton_ZoomMinus"].PerformClick();
            tools.Items["toolStripButton_ZoomMinus"].PerformClick();
            Assert.Equal(50, ws.Zoom);
            // The control's size follows the zoom: at 50 it is 400 by 300.
            Assert.Equal(new Size(400, 300), wc.Size);

            var bmp = new Bitmap(wc.Width, wc.Height);
            wc.DrawToBitmap(bmp, new Rectangle(Point.Empty, wc.Size));
            // The workspace frame lies along the right edge, the background fills the middle.
            Assert.True(bmp.GetPixel(wc.Width - 1, wc.Height / 2).GetBrightness() < 0.5);
            // The background is sampled at (300, 225), that is 400·3/4 by 300·3/4.
            Assert.Equal(Color.LightGoldenrodYellow.ToArgb(), bmp.GetPixel(wc.Width * 3 / 4, wc.Height * 3 / 4).ToArgb());
        }

        [Fact]
        public void DoubleClickedWorkspaceOfTheProjectListOpensAgainAfterClose()
        {
            var project = new Project();
            project.Workspaces.Add(new Workspace { Name = "One" });
            var pc = new ProjectControl { Project = project };
            var wsc = new WorkspacesControl { Project = project, Dock = DockStyle.Right };
            var form = new Form();
            form.Controls.Add(pc);
            form.Controls.Add(wsc);
            form.Show();
            var tabs = (TabControl)wsc.Controls.Find("tabControl_Workspaces", true).Single();
            var list = (ListBox)pc.Controls.Find("listBox_Workspaces", true).Single();
            // The context menu is a private field of WorkspacesControl, so it is read by
            // reflection.
            var menu = (ContextMenuStrip)typeof(WorkspacesControl).GetField("contextMenuStrip_Workspaces", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wsc);

            Click(menu.Items["addWorkspaceToolStripMenuItem"]);
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.Equal(2, list.Items.Count);
            Workspace two = project.Workspaces.OfType<Workspace>().Last();
            two.Name = "Two";
            // The added workspace is the selected tab, and renaming it updates that tab's text.
            Assert.Equal("Two", tabs.SelectedTab.Text);

            Click(menu.Items["closeWorkspaceToolStripMenuItem"]);
            Assert.Single(tabs.TabPages);
            // Closing the tab leaves the workspace in the project and marks it as not opened.
            Assert.False(two.Opened);

            list.SelectedItem = two;
            // Double-clicking the selected list entry opens the workspace again as the active tab.
            Raise(list, "OnDoubleClick", EventArgs.Empty);
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.Same(two, wsc.ActiveWorkspace);
            form.Close();
        }

        [Fact]
        public void EachWorkspaceIsPrintedOnItsOwnPageAtItsOwnSize()
        {
            var project = new Project();
            project.Workspaces.Add(new Workspace());
            project.Workspaces.Add(new Workspace { Size = new Size(300, 600) });
            var doc = new WorkspacePrintDoc(project);

            // The pages as a printer gets them (in hundredths of an inch), drawn on Letter bitmaps: no printer needed.
            var pages = new System.Collections.Generic.List<Bitmap>();
            // OnBeginPrint is raised once before any page, in the order PrintDocument.Print uses.
            Raise(doc, "OnBeginPrint", new PrintEventArgs());
            PrintPageEventArgs e;
            do
            {
                var page = new Bitmap(850, 1100);
                pages.Add(page);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    // The margin bounds are inset 100 on each side, which gives 650 by 900 inside
                    // the 850 by 1100 page.
                    e = new PrintPageEventArgs(g, new Rectangle(100, 100, 650, 900), new Rectangle(0, 0, 850, 1100), null);
                    Raise(doc, "OnPrintPage", e);
                }
            } while (e.HasMorePages && pages.Count < 10);

            Assert.Equal(2, pages.Count);
            // The narrow workspace fills the body's height: 800 of the 900 between the margins.
            var yellow = Enumerable.Range(0, 1100).Where(y => pages[1].GetPixel(375, y).ToArgb() == Color.LightGoldenrodYellow.ToArgb()).ToList();
            Assert.NotEmpty(yellow);
            // The drawn height is the span from the first to the last background pixel in column
            // 375. It is accepted from 780 to 810, around the expected 800.
            Assert.InRange(yellow.Last() - yellow.First(), 780, 810);
        }
    }
}
