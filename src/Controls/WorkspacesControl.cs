/*
 * Shows one tab per open workspace of the current project. Each page holds a WorkspaceControl both
 * as its child and in its Tag, and a toolbar above the tabs sets zoom and the edit or run mode.
 * ProjectInstall subscribes to the project's workspace collection and PropertyChanged, then opens
 * tabs for workspaces flagged Opened; every tab is created through AddWorkspaceTab, which also
 * selects the new page. Selecting a page goes through tabControl_Workspaces_SelectedIndexChanged
 * into the ActiveWorkspaceControl setter, which updates Project.SelectedWorkspace and takes in
 * that workspace's stored zoom and mode. Zoom and Mode live in fields, are mirrored on the toolbar
 * and are pushed into the active workspace or its control, while ProjectUninstall empties the tabs
 * and drops the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rensatix.Tools;
using Rensatix.Items;

namespace Rensatix.Controls
{
    public partial class WorkspacesControl : ProjectUserControl
    {
        /// <summary>
        /// Toolbar back color as left by InitializeComponent; the Mode setter paints the toolbar
        /// light green in Run and restores this color for any other mode.
        /// </summary>
        private System.Drawing.Color ToolColor;
        private Workspace _activeWorkspace;
        private WorkspaceControl _activeWorkspaceControl;
        /// <summary>
        /// Zoom in percent; the Zoom setter keeps it within 1 to 500.
        /// </summary>
        private int _zoom;
        private WorkspaceMode _mode;

        public WorkspacesControl()
        {
            InitializeComponent();

            // Pricuvame si nastaveny style pre toolstrip pre potreby switchovania vlastnosti teto barvy
            ToolColor = toolStrip1.BackColor;

            // Second handler on SelectedIndexChanged next to the empty one wired by the designer;
            // this is the one that turns a tab selection into the active workspace control.
            tabControl_Workspaces.SelectedIndexChanged += new EventHandler(tabControl_Workspaces_SelectedIndexChanged);

            // Project has to be assigned before Mode below, because the Mode setter writes
            // Project.Running.
            Project = new Rensatix.Settings.Project();
            // No workspace is active yet, so this only sets the field and the toolbar label.
            Zoom = 100;

            // Dame tu prednastaveny mod
            Mode = WorkspaceMode.Move;
        }

        /// <summary>
        /// Pages without a Tag are ignored; a Tag that is not a WorkspaceControl becomes null
        /// through the as cast and so clears the active workspace.
        /// </summary>
        void tabControl_Workspaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl_Workspaces.SelectedTab == null) return;
            if (tabControl_Workspaces.SelectedTab.Tag == null) return;
            WorkspaceControl wsc = tabControl_Workspaces.SelectedTab.Tag as WorkspaceControl;

            ActiveWorkspaceControl = wsc;
        }

        public Workspace ActiveWorkspace
        {
            get { return _activeWorkspace; }
        }

        public WorkspaceControl ActiveWorkspaceControl
        {
            get { return _activeWorkspaceControl; }
            // Null clears the active workspace here and in the project. Otherwise the workspace's
            // own zoom is adopted; a stored zoom of 0 or above 500 is rejected by the Zoom setter,
            // so the toolbar keeps its previous value.
            set
            {
                _activeWorkspaceControl = value;
                if (_activeWorkspaceControl == null)
                {
                    _activeWorkspace = null;
                    Project.SelectedWorkspace = null;
                }
                else
                {
                    _activeWorkspace = _activeWorkspaceControl.Workspace;
                    Project.SelectedWorkspace = _activeWorkspace;
                    Zoom = _activeWorkspace.Zoom;

                    // Mode is shared
                    if (Mode == WorkspaceMode.Run)
                    {
                        // Run applies to every workspace: switching tabs while running puts the
                        // newly selected control into Run as well.
                        _activeWorkspaceControl.Mode = Mode;
                    }
                    else
                    {
                         // Outside Run each control keeps its own Move or Wire setting and the
                         // toolbar follows it, but a control still left in Run drops to Move
                         // first. E.g. toolbar in Wire, selected control in Run: the control
                         // becomes Move, then Mode becomes Move.
                         if (_activeWorkspaceControl.Mode == WorkspaceMode.Run)
                        {
                            _activeWorkspaceControl.Mode = WorkspaceMode.Move;
                        }
                         // Setting Mode also writes the same value back into this control and
                         // updates the toolbar checks and Project.Running.
                         Mode = _activeWorkspaceControl.Mode;
                    }
                }
            }
        }



        /// <summary>
        /// Out-of-range values are dropped silently rather than clamped; a valid value is also
        /// stored in the active workspace, so each workspace keeps its own zoom across tab
        /// switches.
        /// </summary>
        public int Zoom
        {
            get
            {
                return _zoom;
            }
            set
            {
                if (value <= 0) return;
                if (value > 500) return;

                _zoom = value;

                toolStripLabel_Zoom.Text = string.Format("{0} %", _zoom);
                if (ActiveWorkspace != null)
                {
                    ActiveWorkspace.Zoom = _zoom;
                }
            }
        }

        /// <summary>
        /// Each of the three known modes checks exactly one toolbar button, and Run also sets
        /// Project.Running and tints the toolbar. The mode is then pushed into the active workspace
        /// control, if there is one.
        /// </summary>
        public WorkspaceMode Mode
        {
            get
            {
                return _mode;

            }
            set
            {
                _mode = value;

                switch (_mode)
                {
                    case WorkspaceMode.Move:
                        toolStripButton_ModeMove.Checked = true;
                        toolStripButton_ModeWire.Checked = false;
                        toolStripButton_Run.Checked = false;
                        break;
                    case WorkspaceMode.Wire:
                        toolStripButton_ModeMove.Checked = false;
                        toolStripButton_ModeWire.Checked = true;
                        toolStripButton_Run.Checked = false;
                        break;
                    case WorkspaceMode.Run:
                        toolStripButton_ModeMove.Checked = false;
                        toolStripButton_ModeWire.Checked = false;
                        toolStripButton_Run.Checked = true;
                        break;
                }

                if (_mode == WorkspaceMode.Run)
                {                    
                    Project.Running = true;
                    toolStrip1.BackColor = System.Drawing.Color.LightGreen ;
                }
                else
                {
                    Project.Running = false;
                    toolStrip1.BackColor = ToolColor ;
                }

                if (ActiveWorkspaceControl != null)
                {
                    ActiveWorkspaceControl.Mode = _mode;
                }
            }
        }

        /// <summary>
        /// Steps down by 25 only while above 25, so from 100 it stops at 25; from a stored 30 it
        /// goes to 5 and then stops.
        /// </summary>
        private void toolStripButton_ZoomMinus_Click(object sender, EventArgs e)
        {
            if (Zoom > 25)
            {
                Zoom -= 25;
            }
        }

        /// <summary>
        /// Steps up by 25 while below 500; from 490 the sum 515 is rejected by the Zoom setter, so
        /// zoom stays at 490.
        /// </summary>
        private void toolStripButton_ZoomPlus_Click(object sender, EventArgs e)
        {
            if (Zoom < 500)
            {
                Zoom += 25;
            }
        }

        /// <summary>
        /// A SelectedWorkspace change opens or focuses that workspace's tab; for a workspace that
        /// already has a tab, such as one set by the ActiveWorkspaceControl setter, AddWorkspaceTab
        /// only reselects it.
        /// </summary>
        void _project_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("SelectedWorkspace"))
            {
                Workspace Ws = Project.SelectedWorkspace;
                if (Ws == null) return;

                AddWorkspaceTab(Ws);
            }
        }

        /// <summary>
        /// Only workspaces already flagged Opened get a tab, which
        /// addWorkspaceToolStripMenuItem_Click ensures for the ones it creates.
        /// </summary>
        void Workspaces_ItemAdded(object sender, ItemEventArg<Workspace> e)
        {
            if (e.Item.Opened)
            {
                AddWorkspaceTab(e.Item);
            }
        }

        /// <summary>
        /// Keeps at most one tab per workspace, matched by Equals against each page's
        /// WorkspaceControl, and only selects an existing tab. Every page is expected to carry a
        /// WorkspaceControl in its Tag.
        /// </summary>
        void AddWorkspaceTab(Workspace ws)
        {
            // Je to uz otvorene?
            foreach (TabPage pg in tabControl_Workspaces.TabPages)
            {
                if ((pg.Tag as WorkspaceControl).Workspace.Equals(ws))
                {
                    tabControl_Workspaces.SelectedTab = pg;
                    return;
                }
            }

            // Neni. Otvorime.
            TabPage tpWorkspace = new TabPage(ws.ToString());
            tpWorkspace.ContextMenuStrip = new ContextMenuStrip();
            tpWorkspace.AutoScroll = true;

            WorkspaceControl ccWorkspace = new WorkspaceControl();
            // Opened is kept on the workspace, so a later ProjectInstall reopens this tab.
            ws.Opened = true;
            ccWorkspace.Project = Project;
            ccWorkspace.Workspace = ws;
            tpWorkspace.Tag = ccWorkspace;

            // Renames reach the tab titles through ws_PropertyChanged.
            ws.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ws_PropertyChanged);

            tpWorkspace.Controls.Add(ccWorkspace);
            tabControl_Workspaces.TabPages.Add(tpWorkspace);
            tabControl_Workspaces.SelectedTab = tpWorkspace;
            // Called directly as well because assigning SelectedTab raises SelectedIndexChanged
            // only when the index changes, e.g. not for a first page the TabControl already had
            // selected; the sender is ignored.
            tabControl_Workspaces_SelectedIndexChanged(Project, new EventArgs());
       }

        /// <summary>
        /// A Name change on any workspace retitles every page from its own workspace, not only the
        /// sender's page.
        /// </summary>
        void ws_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals("Name")) return;

            foreach (TabPage pg in tabControl_Workspaces.TabPages)
            {
                pg.Text = (pg.Tag as WorkspaceControl).Workspace.ToString();
            }

        }

        /// <summary>
        /// Removes only the first page showing the removed workspace; AddWorkspaceTab keeps it to
        /// one page per workspace.
        /// </summary>
        void Workspaces_ItemRemoved(object sender, ItemEventArg<Workspace> e)
        {
            foreach (TabPage pg in tabControl_Workspaces.TabPages)
            {
                if ((pg.Tag as WorkspaceControl).Workspace.Equals(e.Item))
                {
                    tabControl_Workspaces.TabPages.Remove(pg);
                    break;
                }
            }
        }

        private void addWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Workspace ws = new Workspace();
            // Opened is set before Add so Workspaces_ItemAdded opens a tab for it at once.
            ws.Opened = true;
            Project.Workspaces.Add(ws);
        }

        /// <summary>
        /// Closing only hides the workspace: Opened is cleared so ProjectInstall will not reopen
        /// it, and it stays in the project, reachable again from the Open submenu.
        /// </summary>
        private void closeWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (tabControl_Workspaces.SelectedTab == null) return;

            (tabControl_Workspaces.SelectedTab.Tag as WorkspaceControl).Workspace.Opened = false;
            
            tabControl_Workspaces.TabPages.Remove(tabControl_Workspaces.SelectedTab);
        }

        private void tabControl_Workspaces_ControlRemoved(object sender, ControlEventArgs e)
        {

        }


        private void openWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip_Workspaces_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The Open submenu is rebuilt each time the menu opens, so it lists the project's
            // current workspaces, open ones included; each entry carries its workspace in Tag.
            openWorkspaceToolStripMenuItem.DropDownItems.Clear();

            foreach (Workspace ws in Project.Workspaces)
            {

                ToolStripMenuItem tsmi = new ToolStripMenuItem();
                tsmi.Text = ws.ToString();
                tsmi.Tag = ws;
                tsmi.Click += new EventHandler(m_Click);
                openWorkspaceToolStripMenuItem.DropDownItems.Add(tsmi);
            }
        }

        void m_Click(object sender, EventArgs e)
        {
            // Opens the workspace's tab, or only selects it when it is already open.
            AddWorkspaceTab((sender as ToolStripMenuItem).Tag as Workspace);
        }

        private void tabControl_Workspaces_SelectedIndexChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the top-level items of both strips are translated; the Open submenu entries show
        /// workspace names.
        /// </summary>
        private void WorkspacesControl_Load(object sender, EventArgs e)
        {
            foreach (object a in contextMenuStrip_Workspaces.Items)
            {
                ToolStripItem tsi = (ToolStripItem)a;
                Resources.Translate.TranslateToolStripItem(tsi);
            }
            foreach (object a in toolStrip1.Items)
            {
                ToolStripItem tsi = (ToolStripItem)a;
                Resources.Translate.TranslateToolStripItem(tsi);
            }
        }

        private void toolStripButton_ModeMove_Click(object sender, EventArgs e)
        {
            Mode = WorkspaceMode.Move;
        }

        private void toolStripButton_ModeWire_Click(object sender, EventArgs e)
        {
            Mode = WorkspaceMode.Wire;
        }

        private void toolStripButton_Run_Click(object sender, EventArgs e)
        {
            Mode = WorkspaceMode.Run;
        }

        /// <summary>
        /// A null project installs nothing. Otherwise tabs are reopened for each workspace flagged
        /// Opened, hover help is hooked on every toolbar item, and in MonitorMode the three mode
        /// buttons are disabled so the mode cannot be changed from the toolbar.
        /// </summary>
        protected override void ProjectInstall(Rensatix.Settings.Project p)
        {
            if (p == null) return;

            p.Workspaces.ItemAdded += new EventHandler<ItemEventArg<Items.Workspace>>(Workspaces_ItemAdded);
            p.Workspaces.ItemRemoved += new EventHandler<ItemEventArg<Items.Workspace>>(Workspaces_ItemRemoved);
            p.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(_project_PropertyChanged);

            // Zkusime otevrit otevrene ws 
            foreach (Workspace ws in Project.Workspaces)
            {
                if (!ws.Opened) continue;

                AddWorkspaceTab(ws);
            }

            // MouseHover
            foreach (ToolStripItem ti in toolStrip1.Items)
            {
                ti.MouseHover += new EventHandler(ti_MouseHover);
            }

            bool editor = !Project.MonitorMode;
            toolStripButton_ModeMove.Enabled = editor;
            toolStripButton_ModeWire.Enabled = editor;
            toolStripButton_Run.Enabled = editor;
        }

        /// <summary>
        /// Sends the hovered item's Name, such as toolStripButton_Run, to the project as a help
        /// request.
        /// </summary>
        void ti_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                Help.ToolHoverReq hr = new Help.ToolHoverReq((sender as ToolStripItem).Name);
                Project.CallHelpRequest(hr);
            }

        }

        /// <summary>
        /// Tabs and hover handlers are removed before the null check, so they are cleared even for
        /// a null project. Unsubscribing with new delegate instances works because delegates
        /// compare equal by target and method.
        /// </summary>
        protected override void ProjectUninstall(Rensatix.Settings.Project p)
        {
            tabControl_Workspaces.Focus();
            tabControl_Workspaces.TabPages.Clear();

            foreach (ToolStripItem ti in toolStrip1.Items)
            {
                ti.MouseHover -= new EventHandler(ti_MouseHover);
            }
            
            if (p == null) return;

            p.Workspaces.ItemAdded -= new EventHandler<ItemEventArg<Items.Workspace>>(Workspaces_ItemAdded);
            p.Workspaces.ItemRemoved -= new EventHandler<ItemEventArg<Items.Workspace>>(Workspaces_ItemRemoved);
            p.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(_project_PropertyChanged);
        }



        private void toolStrip1_MouseHover(object sender, EventArgs e)
        {

        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }


    }
}
