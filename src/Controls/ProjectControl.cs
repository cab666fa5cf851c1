/*
 * Shows three tabbed views of a project: a fixed palette of template items to drag onto a
 * workspace, the project's elements, and its workspaces. ProjectInstall subscribes to add and
 * remove events on the project's workspace and element collections and to tab switches, then fills
 * every view through UpdateProject. Each collection change clears and refills the matching view
 * from the project. Dragging a palette node starts a drag with a copy of its template item, and
 * dragging an element node starts a drag with an item made from that element. Selecting an element
 * or double-clicking a workspace sets the project's selected element or workspace.
 * ProjectUninstall detaches the same handlers that ProjectInstall attached.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Items;
using Rensatix.Elements;
using Rensatix.Tools;
using Rensatix.Settings;

namespace Rensatix.Controls
{
    public partial class ProjectControl : ProjectUserControl
    {
        public ProjectControl()
        {
            InitializeComponent();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With a null project nothing is attached, and the views are not rebuilt, so they keep
        /// whatever they showed before.
        /// </summary>
        protected override void ProjectInstall(Project p)
        {
            if (p == null) return;
            p.Workspaces.ItemAdded += new EventHandler<ItemEventArg<Workspace>>(Workspaces_ItemAdded);
            p.Workspaces.ItemRemoved += new EventHandler<ItemEventArg<Workspace>>(Workspaces_ItemRemoved);
            p.Elements.ItemAdded += new EventHandler<ItemEventArg<Elements.Element>>(Elements_ItemAdded);
            p.Elements.ItemRemoved += new EventHandler<ItemEventArg<Elements.Element>>(Elements_ItemRemoved);
            // The tab-change handler is attached here, next to the collection handlers, so that
            // ProjectUninstall can detach it again and every attach has a matching detach.
            this.tabControl_Project.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            UpdateProject();
        }

        /// <summary>
        /// Raises a help request naming the tab control and the newly selected page. Choosing the
        /// second tab, for example, sends "tabControl_Project" and "tabPage_Elements", which are
        /// the designer Name values, not the visible tab texts.
        /// </summary>
        void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is TabControl)
            {
                TabControl tabControl = (TabControl)sender;
                Help.TabPageSelectedReq req = new Help.TabPageSelectedReq(tabControl.Name, tabControl.SelectedTab.Name);
                this.Project.CallHelpRequest(req);
            }
        }

        /// <summary>
        /// Must remove exactly the handlers that ProjectInstall added. Removing with a newly built
        /// delegate works because C# delegate removal matches on target and method, not on delegate
        /// identity.
        /// </summary>
        protected override void ProjectUninstall(Project p)
        {
            if (p == null) return;
            p.Workspaces.ItemAdded -= new EventHandler<ItemEventArg<Workspace>>(Workspaces_ItemAdded);
            p.Workspaces.ItemRemoved -= new EventHandler<ItemEventArg<Workspace>>(Workspaces_ItemRemoved);
            p.Elements.ItemAdded -= new EventHandler<ItemEventArg<Elements.Element>>(Elements_ItemAdded);
            p.Elements.ItemRemoved -= new EventHandler<ItemEventArg<Elements.Element>>(Elements_ItemRemoved);
            this.tabControl_Project.SelectedIndexChanged -= new EventHandler(tabControl1_SelectedIndexChanged);
        }


        /// <summary>
        /// The Tag holds the template item that treeView_AddElement_ItemDrag copies when a drag
        /// starts from this node.
        /// </summary>
        public TreeNode NewTreeNode(string name, WorkspaceItem item)
        {
            return new TreeNode { Text = name, Tag = item };
        }

        /// <summary>
        /// The node text comes from the element's ToString. The Tag keeps the element itself, so
        /// AfterSelect and ItemDrag can get it back from the node.
        /// </summary>
        public TreeNode NewTreeNode(Element el)
        {
            return new TreeNode { Text = el.ToString(), Tag = el };
        }
        /// <summary>
        /// Rebuilds the palette from scratch on every call, so calling it again does not duplicate
        /// the entries. The palette is filled even when no project is set. Only the element tree
        /// and workspace list depend on the project.
        /// </summary>
        void UpdateProject()
        {
            treeView_AddElement.Nodes.Clear();
            // Each group node is created without a Tag. The palette drag handler relies on this to
            // ignore drags that start on a group header.
            TreeNode basicNode = new TreeNode(Resources.TextStrings.Basic);
            basicNode.Nodes.Add(NewTreeNode(Resources.TextStrings.Rectangle, new RectangleItem()));
            basicNode.Nodes.Add(NewTreeNode(Resources.TextStrings.Arc, new ArcItem()));
            basicNode.Nodes.Add(NewTreeNode(Resources.TextStrings.Circle, new EllipseItem()));
            basicNode.Nodes.Add(NewTreeNode(Resources.TextStrings.TextLabel, new LabelItem()));
            basicNode.Nodes.Add(NewTreeNode(Resources.TextStrings.Line, new LineItem()));
            basicNode.Nodes.Add(NewTreeNode(Resources.TextStrings.Image, new UserImageItem()));
            treeView_AddElement.Nodes.Add(basicNode);
            TreeNode devices = new TreeNode(Resources.TextStrings.Device);
            devices.Nodes.Add(NewTreeNode(Resources.TextStrings.CameraElement, new CameraItem()));
            devices.Nodes.Add(NewTreeNode(Resources.TextStrings.RecorderElement, new RecorderItem()));
            devices.Nodes.Add(NewTreeNode(Resources.TextStrings.ComputerElement, new ComputerItem()));
            treeView_AddElement.Nodes.Add(devices);
            // Some labels in this group are literal strings rather than resource strings, so they
            // show the same text in every language.
            TreeNode ixnerenDevices = new TreeNode("IXNEREN");
            // Unlike the other entries, this element is built from three slot objects that are
            // passed to its constructor.
            ixnerenDevices.Nodes.Add(NewTreeNode("BB-5M-22", new BackboneItem(new Backbone22Element(new Slot200M500(), new SlotEmpty(), new SlotEmpty()))));
            ixnerenDevices.Nodes.Add(NewTreeNode("2G-6S.1.16.E", new Switch2G6S116Item(new Switch2G6S116EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode("2G-6S.1.16.F", new Switch2G6S116Item(new Switch2G6S116FElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode("200M-1.0.4.E W4", new SwitchItem(new Switch200M104EW4Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode("200M-1.0.4.E W4 PoE++", new SwitchItem(new Switch200M104EW4PoeElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode("200M-1.0.4.E W5", new SwitchItem(new Switch200M104EW5Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode("200M-1.0.4.E W5 PoE++", new SwitchItem(new Switch200M104EW5PoeElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M201EElement, new SwitchItem(new Switch200M201EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M204ECAElement, new SwitchItem(new Switch200M204ECAElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M204ECBElement, new SwitchItem(new Switch200M204ECBElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M210Element, new SwitchItem(new Switch200M210Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M210EElement, new SwitchItem(new Switch200M210EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M214Element, new SwitchItem(new Switch200M214Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M214EElement, new SwitchItem(new Switch200M214EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200M214EPlusElement, new SwitchItem(new Switch200M214EPlusElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200MRSE4Element, new SwitchItem(new Switch200MRSE4Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200MRSE5Element, new SwitchItem(new Switch200MRSE5Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch200MRSE6Element, new SwitchItem(new Switch200MRSE6Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Eva200MElement, new Eva2Item(new Eva200M2Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Eva8200MElement, new Eva8Item(new Eva200M8Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Adam200MElement, new Adam2Item(new Adam200M2Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Adam8200MElement, new Adam8Item(new Adam200M8Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.DeviceEipiElement, new EipiItem(new EipiElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G014Element, new SwitchItem(new Switch2G014Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G014EElement, new SwitchItem(new Switch2G014EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G018EElement, new SwitchItem(new Switch2G018EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G018ECElement, new SwitchItem(new Switch2G018ECElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode("2G-1.0.4.E W4", new SwitchItem(new Switch2G104EW4Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode("2G-1.0.4.E W4 PoE++", new SwitchItem(new Switch2G104EW4PoeElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode("2G-1.0.4.E W5", new SwitchItem(new Switch2G104EW5Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode("2G-1.0.4.E W5 PoE++", new SwitchItem(new Switch2G104EW5PoeElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G201EElement, new SwitchItem(new Switch2G201EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G204ECAElement, new SwitchItem(new Switch2G204ECAElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G204ECBElement, new SwitchItem(new Switch2G204ECBElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G210Element, new SwitchItem(new Switch2G210Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G210EElement, new SwitchItem(new Switch2G210EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G210EBTElement, new SwitchItem(new Switch2G210EBTElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G214Element, new SwitchItem(new Switch2G214Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G214EElement, new SwitchItem(new Switch2G214EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G214EPlusElement, new SwitchItem(new Switch2G214EPlusElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G217EElement, new Switch10Item(new Switch2G217EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2G230EElement, new SwitchItem(new Switch2G230EElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.EnumStrings.ProductIxneren_Device2G2710F, new Switch2G2710FItem(new Switch2G2710FElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2GRSE4Element, new SwitchItem(new Switch2GRSE4Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2GRSE5Element, new SwitchItem(new Switch2GRSE5Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Switch2GRSE6Element, new SwitchItem(new Switch2GRSE6Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.RingIoElement, new RingIoItem(new RingIoElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Lan232MiniElement, new Lan232MiniItem(new Lan232MiniElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Lan485Element, new Lan485Item(new Lan485Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.Lan485MiniElement, new Lan485Item(new Lan485MiniElement())));
            ixnerenDevices.Nodes.Add(NewTreeNode(Resources.TextStrings.VirtualLan485Element, new VirtualLan485Item(new VirtualLan485Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode("IPLOG-DELTA-1", new IplogItem(new IplogDelta1Element())));
            ixnerenDevices.Nodes.Add(NewTreeNode("IPLOG-DELTA-2", new IplogItem(new IplogDelta2Element())));
            treeView_AddElement.Nodes.Add(ixnerenDevices);
            TreeNode ioElem = new TreeNode("IO");
            ioElem.Nodes.Add(NewTreeNode(Resources.TextStrings.ContactElement, new ContactItem()));
            ioElem.Nodes.Add(NewTreeNode(Resources.TextStrings.ReleElement, new ReleItem()));
            ioElem.Nodes.Add(NewTreeNode(Resources.TextStrings.UserRele, new UserReleItem()));
            treeView_AddElement.Nodes.Add(ioElem);
            // Called after all four groups are added, so every group starts open and shows its
            // entries.
            treeView_AddElement.ExpandAll();
            // Both project views are cleared before the null check. A missing project therefore
            // leaves them empty instead of showing a previous project's content.
            treeView_Elements.Nodes.Clear();
            listBox_Workspaces.Items.Clear();
            if (this.Project == null) return;
            // Nodes and list entries follow the enumeration order of the project's collections.
            foreach (Elements.Element el in this.Project.Elements)
            {
                treeView_Elements.Nodes.Add(NewTreeNode(el));
            }
            foreach (Workspace ws in this.Project.Workspaces)
            {
                listBox_Workspaces.Items.Add(ws);
            }
        }
        /// <summary>
        /// Rebuilds the whole list instead of inserting the added item from the event argument.
        /// This keeps the list order identical to the collection order, wherever the new workspace
        /// was placed.
        /// </summary>
        void Workspaces_ItemAdded(object sender, ItemEventArg<Workspace> e)
        {
            listBox_Workspaces.Items.Clear();
            foreach (Workspace ws in this.Project.Workspaces)
            {
                listBox_Workspaces.Items.Add(ws);
            }
        }

        /// <summary>
        /// Uses the same full rebuild as the add handler, so both changes leave the list matching
        /// the project exactly.
        /// </summary>
        void Workspaces_ItemRemoved(object sender, ItemEventArg<Workspace> e)
        {
            listBox_Workspaces.Items.Clear();
            foreach (Workspace ws in this.Project.Workspaces)
            {
                listBox_Workspaces.Items.Add(ws);
            }
        }

        /// <summary>
        /// Rebuilds every node from the project rather than looking up the node of the removed
        /// element, so nodes never need matching to elements.
        /// </summary>
        void Elements_ItemRemoved(object sender, ItemEventArg<Elements.Element> e)
        {
            treeView_Elements.Nodes.Clear();
            foreach (Elements.Element el in this.Project.Elements)
            {
                treeView_Elements.Nodes.Add(NewTreeNode(el));
            }
        }

        /// <summary>
        /// Uses the same full rebuild as the removal handler. All nodes are recreated, so any node
        /// references held elsewhere no longer belong to the tree afterwards.
        /// </summary>
        void Elements_ItemAdded(object sender, ItemEventArg<Element> e)
        {
            treeView_Elements.Nodes.Clear();
            foreach (Elements.Element el in this.Project.Elements)
            {
                treeView_Elements.Nodes.Add(NewTreeNode(el));
            }
        }

        /// <summary>
        /// A double-click with no selected entry gives a null SelectedItem and changes nothing.
        /// </summary>
        private void listBox_Workspaces_DoubleClick(object sender, EventArgs e)
        {
            Object o = listBox_Workspaces.SelectedItem;
            if (o == null) return;
            // The list only ever holds Workspace objects (see UpdateProject and the workspace
            // handlers), so the cast yields the chosen workspace.
            Project.SelectedWorkspace = o as Workspace;
        }

        private void treeView_AddElement_DragDrop(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Group headers carry no Tag, so dragging one returns at the Tag check. For an entry,
        /// CreateCopy produces the drag payload, so the template object in the Tag is not itself
        /// handed to the drop target. Each drop receives its own item.
        /// </summary>
        private void treeView_AddElement_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode treeNode = e.Item as TreeNode;
            if (treeNode.Tag == null) return;
            WorkspaceItem item = treeNode.Tag as WorkspaceItem;
            item = (WorkspaceItem)item.CreateCopy();
            DoDragDrop(item,
                       DragDropEffects.All);
        }

        private void listBox_Elements_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listBox_Elements_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every node in this tree comes from NewTreeNode(Element), so its Tag is an Element.
        /// ElementItem.CreateItem wraps it as the object to drop on a workspace.
        /// </summary>
        private void treeView_Elements_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode treeNode = e.Item as TreeNode;
            Element el = treeNode.Tag as Element;
            ElementItem item = ElementItem.CreateItem(el);
            DoDragDrop(item, DragDropEffects.All);
        }

        /// <summary>
        /// Publishes the chosen element as the project's selected element. Nodes whose Tag is null
        /// are skipped.
        /// </summary>
        private void treeView_Elements_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Object o = this.treeView_Elements.SelectedNode.Tag;
            if (o == null) return;
            this.Project.SelectedElement = o as Element;
        }
    }
}
