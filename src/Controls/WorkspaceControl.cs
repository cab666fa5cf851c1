/*
 * Shows one workspace's items as a zoomable canvas and lets the user move, resize, wire and
 * operate them with the mouse. It also offers per-item context-menu actions that reach network
 * devices. Setting Workspace subscribes to the workspace's item collection, so each added or
 * removed item creates or removes a matching control in Ctrls; Ctrls in turn hooks each control's
 * and element's PropertyChanged so any change triggers a redraw. Mouse and key events dispatch
 * first on Mode, then on Status, a small state machine whose value also picks the cursor. Mouse
 * points are divided by Workspace.Zoom/100, so items keep unzoomed coordinates. Drawing uses a
 * grid background buffer and a foreground buffer that OnPaint copies to the screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Linq;
using System.Linq.Expressions;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Items;
using Rensatix.Forms;
using Rensatix.Resources;
using Rensatix.Help;
using ZedGraph;
using Rensatix.Tools;

namespace Rensatix.Controls {
    /// <summary>
    /// Canvas control built on ProjectUserControl; Mode, Status, SelectedControl and CursorLocation
    /// are stored through the base class's ReadProperty/WriteProperty, and any of its own
    /// PropertyChanged events triggers a foreground redraw.
    /// </summary>
    public class WorkspaceControl : ProjectUserControl {
        /// <summary>
        /// The two context menus are swapped by the SelectedControl setter: cms_Workspace while
        /// nothing is selected, cms_Item while a control is selected.
        /// </summary>
        ContextMenuStrip cms_Workspace;
        ContextMenuStrip cms_Item;
        ToolStripMenuItem tsmi_WorkspaceConfig;
        ToolStripMenuItem tsmi_LoadImage;
        OpenFileDialog openFileDialog_Image;
        ToolStripMenuItem tsmi_DeviceConfig;
        ToolStripMenuItem tsmi_Voltage;
        ToolStripMenuItem tsmi_Ping;
        ToolStripMenuItem tsmi_LoadActive;
        ToolStripMenuItem tsmi_LoadInactive;
        ToolStripMenuItem tsmi_Move;
        ToolStripMenuItem tsmi_DeviceDownload;
        ToolStripMenuItem tsmi_DeviceOffline;
        ToolStripMenuItem tsmi_DeviceOnline;
        ToolStripMenuItem tsmi_DeviceDownloadDefault;
        ToolStripMenuItem tsmi_DeviceStatus;
        ToolStripMenuItem tsmi_DeviceDetails;
        ToolStripMenuItem tsmi_DeviceRestart;
        ToolStripMenuItem changePasswordToolStripMenuItem;
        ToolStripMenuItem changeUserPasswordToolStripMenuItem;
        ToolStripMenuItem changeMasterPasswordToolStripMenuItem;
        /// <summary>
        /// Container that owns both context menus; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        ToolStripMenuItem tsmi_Modification;
        ToolStripMenuItem tsmi_SfpPort;
        ToolStripMenuItem tsmi_DeviceSyslog;

        /// <summary>
        /// Disposes the designer container, which owns the context menus, before handing disposal
        /// to the base control.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds both context menus. Item Name values double as help keys, because itm_MouseHover
        /// sends the hovered item's Name in its help request. Most captions come from MenuStrings;
        /// LoadActive, LoadInactive and Modification use literal text. tsmi_Move has no Click
        /// handler, because cms_Item_Opening refills its submenu each time the menu opens.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.cms_Workspace = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_WorkspaceConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Item = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_DeviceConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceDownloadDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceOffline = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceSyslog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Voltage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_LoadImage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_LoadActive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_LoadInactive = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Move = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Ping = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeviceRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeUserPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeMasterPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Modification = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_SfpPort = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog_Image = new System.Windows.Forms.OpenFileDialog();
            this.cms_Workspace.SuspendLayout();
            this.cms_Item.SuspendLayout();
            this.SuspendLayout();
            // 
            // cms_Workspace
            // 
            this.cms_Workspace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_WorkspaceConfig});
            this.cms_Workspace.Name = "contextMenuStrip_Workspace";
            this.cms_Workspace.Size = new System.Drawing.Size(128, 26);
            // 
            // tsmi_WorkspaceConfig
            // 
            this.tsmi_WorkspaceConfig.Name = "tsmi_WorkspaceConfig";
            this.tsmi_WorkspaceConfig.Size = new System.Drawing.Size(127, 22);
            this.tsmi_WorkspaceConfig.Text = MenuStrings.Properties;
            this.tsmi_WorkspaceConfig.Click += new System.EventHandler(this.tsmi_WorkspaceConfig_Click);
            // 
            // cms_Item
            // 
            this.cms_Item.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_DeviceConfig,
            this.tsmi_DeviceStatus,
            this.tsmi_DeviceDetails,
            this.tsmi_DeviceSyslog,
            this.tsmi_Voltage,
            this.tsmi_LoadImage,
            this.tsmi_LoadActive,
            this.tsmi_LoadInactive,
            this.tsmi_Move,
            this.tsmi_Ping,
            this.tsmi_DeviceRestart,
            this.changePasswordToolStripMenuItem,
            this.tsmi_Modification,
            this.tsmi_SfpPort});
            this.cms_Item.Name = "contextMenuStrip_Item";
            this.cms_Item.Size = new System.Drawing.Size(169, 312);
            this.cms_Item.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Item_Opening);
            // 
            // tsmi_DeviceConfig
            // 
            this.tsmi_DeviceConfig.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_DeviceDownload,
            this.tsmi_DeviceDownloadDefault,
            this.tsmi_DeviceOffline,
            this.tsmi_DeviceOnline});
            this.tsmi_DeviceConfig.Name = "tsmi_DeviceConfig";
            this.tsmi_DeviceConfig.Size = new System.Drawing.Size(168, 22);
            this.tsmi_DeviceConfig.Text = MenuStrings.Configure;
            // 
            // tsmi_DeviceDownload
            // 
            this.tsmi_DeviceDownload.Name = "tsmi_DeviceDownload";
            this.tsmi_DeviceDownload.Size = new System.Drawing.Size(185, 22);
            this.tsmi_DeviceDownload.Text = MenuStrings.Download;
            this.tsmi_DeviceDownload.Click += new System.EventHandler(this.tsmi_DeviceDownload_Click);
            // 
            // tsmi_DeviceDownloadDefault
            // 
            this.tsmi_DeviceDownloadDefault.Name = "tsmi_DeviceDownloadDefault";
            this.tsmi_DeviceDownloadDefault.Size = new System.Drawing.Size(185, 22);
            this.tsmi_DeviceDownloadDefault.Text = MenuStrings.DownloadDefault;
            this.tsmi_DeviceDownloadDefault.Click += new System.EventHandler(this.tsmi_DeviceDownloadDefault_Click);
            // 
            // tsmi_DeviceOffline
            // 
            this.tsmi_DeviceOffline.Name = "tsmi_DeviceOffline";
            this.tsmi_DeviceOffline.Size = new System.Drawing.Size(185, 22);
            this.tsmi_DeviceOffline.Text = MenuStrings.ConfigOffline;
            this.tsmi_DeviceOffline.Click += new System.EventHandler(this.tsmi_DeviceOffline_Click);
            // 
            // tsmi_DeviceOnline
            // 
            this.tsmi_DeviceOnline.Name = "tsmi_DeviceOnline";
            this.tsmi_DeviceOnline.Size = new System.Drawing.Size(185, 22);
            this.tsmi_DeviceOnline.Text = MenuStrings.ConfigOnline;
            this.tsmi_DeviceOnline.Click += new System.EventHandler(this.tsmi_DeviceOnline_Click);
            // 
            // tsmi_DeviceStatus
            // 
            this.tsmi_DeviceStatus.Name = "tsmi_DeviceStatus";
            this.tsmi_DeviceStatus.Size = new System.Drawing.Size(168, 22);
            this.tsmi_DeviceStatus.Text = MenuStrings.DeviceStatus;
            this.tsmi_DeviceStatus.Click += new System.EventHandler(this.tsmi_DeviceStatus_Click);
            // 
            // tsmi_DeviceDetails
            // 
            this.tsmi_DeviceDetails.Name = "tsmi_DeviceDetails";
            this.tsmi_DeviceDetails.Size = new System.Drawing.Size(168, 22);
            this.tsmi_DeviceDetails.Text = MenuStrings.DeviceDetails;
            this.tsmi_DeviceDetails.Click += new System.EventHandler(this.tsmi_DeviceDetails_Click);
            // 
            // tsmi_DeviceSyslog
            // 
            this.tsmi_DeviceSyslog.Name = "tsmi_DeviceSyslog";
            this.tsmi_DeviceSyslog.Size = new System.Drawing.Size(168, 22);
            this.tsmi_DeviceSyslog.Text = MenuStrings.DeviceSyslog;
            this.tsmi_DeviceSyslog.Click += new System.EventHandler(this.tsmi_DeviceSyslog_Click);
            // 
            // tsmi_Voltage
            // 
            this.tsmi_Voltage.Name = "tsmi_Voltage";
            this.tsmi_Voltage.Size = new System.Drawing.Size(168, 22);
            this.tsmi_Voltage.Text = MenuStrings.PowerVoltage;
            this.tsmi_Voltage.Click += new System.EventHandler(this.tsmi_Voltage_Click);
            // 
            // tsmi_LoadImage
            // 
            this.tsmi_LoadImage.Name = "tsmi_LoadImage";
            this.tsmi_LoadImage.Size = new System.Drawing.Size(168, 22);
            this.tsmi_LoadImage.Text = MenuStrings.LoadImage;
            this.tsmi_LoadImage.Click += new System.EventHandler(this.tsmi_LoadImage_Click);
            // 
            // tsmi_LoadActive
            // 
            this.tsmi_LoadActive.Name = "tsmi_LoadActive";
            this.tsmi_LoadActive.Size = new System.Drawing.Size(168, 22);
            this.tsmi_LoadActive.Text = "LoadActive";
            this.tsmi_LoadActive.Click += new System.EventHandler(this.tsmi_LoadActive_Click);
            // 
            // tsmi_LoadInactive
            // 
            this.tsmi_LoadInactive.Name = "tsmi_LoadInactive";
            this.tsmi_LoadInactive.Size = new System.Drawing.Size(168, 22);
            this.tsmi_LoadInactive.Text = "LoadInactive";
            this.tsmi_LoadInactive.Click += new System.EventHandler(this.tsmi_LoadInactive_Click);
            // 
            // tsmi_Move
            // 
            this.tsmi_Move.Name = "tsmi_Move";
            this.tsmi_Move.Size = new System.Drawing.Size(168, 22);
            this.tsmi_Move.Text = MenuStrings.Move;
            // 
            // tsmi_Ping
            // 
            this.tsmi_Ping.Name = "tsmi_Ping";
            this.tsmi_Ping.Size = new System.Drawing.Size(168, 22);
            this.tsmi_Ping.Text = MenuStrings.Ping;
            this.tsmi_Ping.Click += new System.EventHandler(this.tsmi_Ping_Click);
            // 
            // tsmi_DeviceRestart
            // 
            this.tsmi_DeviceRestart.Name = "tsmi_DeviceRestart";
            this.tsmi_DeviceRestart.Size = new System.Drawing.Size(168, 22);
            this.tsmi_DeviceRestart.Text = MenuStrings.DeviceRestart;
            this.tsmi_DeviceRestart.Click += new System.EventHandler(this.tsmi_DeviceRestart_Click);
            // 
            // changePasswordToolStripMenuItem
            // 
            this.changePasswordToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.changeUserPasswordToolStripMenuItem,
            this.changeMasterPasswordToolStripMenuItem});
            this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
            this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.changePasswordToolStripMenuItem.Text = MenuStrings.ChangePassword;
            // 
            // changeUserPasswordToolStripMenuItem
            // 
            this.changeUserPasswordToolStripMenuItem.Name = "changeUserPasswordToolStripMenuItem";
            this.changeUserPasswordToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.changeUserPasswordToolStripMenuItem.Text = MenuStrings.ChangeUserPassword;
            this.changeUserPasswordToolStripMenuItem.Click += new System.EventHandler(this.changeUserPasswordToolStripMenuItem_Click);
            // 
            // changeMasterPasswordToolStripMenuItem
            // 
            this.changeMasterPasswordToolStripMenuItem.Name = "changeMasterPasswordToolStripMenuItem";
            this.changeMasterPasswordToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.changeMasterPasswordToolStripMenuItem.Text = MenuStrings.ChangeMasterPassword;
            this.changeMasterPasswordToolStripMenuItem.Click += new System.EventHandler(this.changeMasterPasswordToolStripMenuItem_Click);
            // 
            // tsmi_Modification
            // 
            this.tsmi_Modification.Name = "tsmi_Modification";
            this.tsmi_Modification.Size = new System.Drawing.Size(168, 22);
            this.tsmi_Modification.Text = "Modification";
            this.tsmi_Modification.Click += new System.EventHandler(this.modificationToolStripMenuItem_Click);
            // 
            // tsmi_SfpPort
            // 
            this.tsmi_SfpPort.Name = "tsmi_SfpPort";
            this.tsmi_SfpPort.Size = new System.Drawing.Size(168, 22);
            this.tsmi_SfpPort.Text = MenuStrings.SfpPort;
            this.tsmi_SfpPort.Click += new System.EventHandler(this.tsmi_SfpPort_Click);
            // 
            // openFileDialog_Image
            // 
            this.openFileDialog_Image.FileName = "*.*";
            // 
            // WorkspaceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "WorkspaceControl";
            this.cms_Workspace.ResumeLayout(false);
            this.cms_Item.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Setup order matters: menus must exist before ContextMenuStrip is assigned, and
        /// initComplete stays false until the last step so buffer and drawing calls made by the
        /// property setters return early.
        /// </summary>
        public WorkspaceControl () {
            InitializeComponent();
            Project = new Settings.Project();
            // The Workspace setter runs WorkspaceInstall, whose RecreateBuffers and redraw return
            // immediately here because initComplete is still false.
            Workspace = new Items.Workspace();
            // The Mode setter also resets Status to None, which sets the default cursor.
            Mode = WorkspaceMode.Move;
            CursorLocation = new Point(10, 10);
            SelectedControl = null;
            // Key and mouse handlers only dispatch on Mode; the per-mode methods below do the
            // work.
            KeyDown += new KeyEventHandler(WorkspaceControl_KeyDown);
            MouseMove += new MouseEventHandler(WorkspaceControl_MouseMove);
            MouseDown += new MouseEventHandler(WorkspaceControl_MouseDown);
            MouseUp += new MouseEventHandler(WorkspaceControl_MouseUp);
            PropertyChanged += new PropertyChangedEventHandler(WorkspaceControl_PropertyChanged);
            DragEnter += new DragEventHandler(WorkspaceControl_DragEnter);
            DragDrop += new DragEventHandler(WorkspaceControl_DragDrop);
            AllowDrop = true;
            // These handlers subscribe each control added to Ctrls, and its element, for redraws,
            // and unsubscribe each removed one.
            _ctrls.ItemAdded += new EventHandler<ItemEventArg<ItemControl>>(_ctrls_ItemAdded);
            _ctrls.ItemRemoved += new EventHandler<ItemEventArg<ItemControl>>(_ctrls_ItemRemoved);
            // The workspace menu is the default; selecting a control switches it to cms_Item.
            ContextMenuStrip = cms_Workspace;
            // With Opaque set, WinForms does not paint the background, so OnPaint's buffer copy
            // must cover the whole surface.
            SetStyle(ControlStyles.Opaque, true);
            // Uses the application's shared buffer context; RecreateBuffers resizes its
            // MaximumBuffer and allocates both buffers from it.
            bufContext = BufferedGraphicsManager.Current;
            // From here on, RecreateBuffers and RedrawWorkspace actually run, so the single
            // RecreateBuffers call that follows allocates the first buffers and draws them.
            initComplete = true;
            RecreateBuffers();
        }

        /// <summary>
        /// Attaches the help-on-hover handler to every item of both menus when a project is
        /// installed; ProjectUninstall removes it again.
        /// </summary>
        protected override void ProjectInstall (Settings.Project p) {
            base.ProjectInstall(p);
            InstallHelpOnMenu(cms_Item.Items);
            InstallHelpOnMenu(cms_Workspace.Items);
        }

        /// <summary>
        /// Removing with a freshly created delegate works because delegates compare equal by target
        /// and method.
        /// </summary>
        protected override void ProjectUninstall (Settings.Project p) {
            base.ProjectUninstall(p);
            UninstallHelpOnMenu(cms_Item.Items);
            UninstallHelpOnMenu(cms_Workspace.Items);
        }

        /// <summary>
        /// Recurses into drop-down items, so nested entries such as the Configure and Change
        /// Password sub-items also raise help requests.
        /// </summary>
        private void InstallHelpOnMenu (ToolStripItemCollection col) {
            foreach (ToolStripItem tsc in col) {
                tsc.MouseHover += new EventHandler(itm_MouseHover);
                if (tsc is ToolStripDropDownItem) {
                    InstallHelpOnMenu((tsc as ToolStripDropDownItem).DropDownItems);
                }
            }
        }

        private void UninstallHelpOnMenu (ToolStripItemCollection col) {
            foreach (ToolStripItem tsc in col) {
                tsc.MouseHover -= new EventHandler(itm_MouseHover);
                if (tsc is ToolStripDropDownItem) {
                    UninstallHelpOnMenu((tsc as ToolStripDropDownItem).DropDownItems);
                }
            }
        }

        /// <summary>
        /// Sends the hovered menu item's Name as a help request to the project. Move sub-items are
        /// built in cms_Item_Opening after this handler was installed, so they raise no requests.
        /// </summary>
        void itm_MouseHover (object sender, EventArgs e) {
            if (sender is ToolStripItem) {
                MenuHoverReq req = new MenuHoverReq((sender as ToolStripItem).Name);
                Project.CallHelpRequest(req);
            }
        }

        /// <summary>
        /// Only Move mode reacts to keys; in Wire and Run modes key presses are ignored.
        /// </summary>
        void WorkspaceControl_KeyDown (object sender, KeyEventArgs e) {
            switch (Mode) {
                case WorkspaceMode.Move:
                    ModeMove_KeyDown(e);
                    break;
            }
        }

        bool IsKey (KeyEventArgs e, Keys k) {
            return e.KeyCode == k;
        }

        /// <summary>
        /// Delete removes the selected item from this workspace, and removes its element from the
        /// project once no workspace still shows that element.
        /// </summary>
        void ModeMove_KeyDown (KeyEventArgs e) {
            if (IsKey(e, Keys.Delete)) {
                WorkspaceItem item = SelectedItem;

                ElementItem ei = null;
                if (item is ElementItem) {
                    ei = item as ElementItem;
                }

                // With nothing selected Delete does nothing.
                if (item == null) return;
                
                // The selection is cleared before removal, so Project.SelectedItem and the context
                // menu no longer point at the item being deleted.
                SelectedControl = null;
                
                // Removal fires ItemRemoved, and Items_ItemRemoved drops the matching control from
                // Ctrls.
                Workspace.Items.Remove(item);
                if (ei != null) {
                    // Counts workspaces that still hold an ElementItem for the same element. The
                    // item is already gone from this workspace, so if the element also appears on
                    // one other workspace, n is 1 and the element stays; if it appears nowhere
                    // else, n is 0 and it is removed from Project.Elements.
                    int n = Project.Workspaces.OfType<Workspace>().Where(w => w.Items.OfType<ElementItem>().Where(eiw => eiw.Element == ei.Element).Count() > 0).Count();
                    if (n == 0) {
                        Project.Elements.Remove(ei.Element);
                    }
                }

            }
        }

        /// <summary>
        /// Accepts a drag only when copy is allowed and the data in the first offered format is a
        /// WorkspaceItem; otherwise Effect keeps its default and the drop is refused.
        /// </summary>
        void WorkspaceControl_DragEnter (object sender, DragEventArgs e) {
            if ((e.AllowedEffect & DragDropEffects.Copy) > 0) {
                if (e.Data.GetData(e.Data.GetFormats()[0]) is WorkspaceItem) {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// Places the dropped item at the drop point, registers its element with the project if
        /// needed, and adds the item, which creates its control through Items_ItemAdded.
        /// </summary>
        void WorkspaceControl_DragDrop (object sender, DragEventArgs e) {
            WorkspaceItem item = e.Data.GetData(e.Data.GetFormats()[0]) as WorkspaceItem;
            if (item != null) {
                // Screen coordinates become client coordinates, then unzoomed workspace
                // coordinates: at zoom 200, client point (300,100) stores Location (150,50).
                item.Location = PointBeforeZoom(this.PointToClient(new Point(e.X, e.Y)));
                if (item is ElementItem) {
                    ElementItem ei = (ElementItem)item;
                    // The element is added only if no project element is the same reference, so
                    // dropping a second view of an existing element does not duplicate it.
                    if (Project.Elements.OfType<Element>().Where(el => el == ei.Element).Count() == 0) {
                        Project.Elements.Add(ei.Element);
                    }
                }
                Workspace.Items.Add(item);
            }
        }

        /// <summary>
        /// Any change to this control's own properties, including every cursor move, repaints the
        /// foreground without regenerating the grid.
        /// </summary>
        void WorkspaceControl_PropertyChanged (object sender, PropertyChangedEventArgs e) {
            RedrawWorkspace(false);
        }

        /// <summary>
        /// CursorLocation is updated in unzoomed coordinates before dispatch, so every mode handler
        /// reads the current point from it rather than from e.Location.
        /// </summary>
        void WorkspaceControl_MouseMove (object sender, MouseEventArgs e) {
            CursorLocation = PointBeforeZoom(e.Location);
            switch (Mode) {
                case WorkspaceMode.Move:
                    ModeMove_MouseMove(e);
                    break;
                case WorkspaceMode.Wire:
                    ModeWire_MouseMove(e);
                    break;
                case WorkspaceMode.Run:
                    ModeRun_MouseMove(e);
                    break;
            }
        }

        void WorkspaceControl_MouseUp (object sender, MouseEventArgs e) {
            switch (Mode) {
                case WorkspaceMode.Move:
                    ModeMove_MouseUp(e);
                    break;
                case WorkspaceMode.Wire:
                    ModeWire_MouseUp(e);
                    break;
                case WorkspaceMode.Run:
                    ModeRun_MouseUp(e);
                    break;
            }
        }

        void WorkspaceControl_MouseDown (object sender, MouseEventArgs e) {
            switch (Mode) {
                case WorkspaceMode.Move:
                    ModeMove_MouseDown(e);
                    break;
                case WorkspaceMode.Wire:
                    ModeWire_MouseDown(e);
                    break;
                case WorkspaceMode.Run:
                    ModeRun_MouseDown(e);
                    break;
            }
        }

        /// <summary>
        /// MoveStart is the cursor point at the last press; MoveOffset is the selected item's
        /// location minus that point, so a drag keeps the item's grab point under the cursor.
        /// </summary>
        Point MoveStart;
        Point MoveOffset;

        /// <summary>
        /// In idle or Can states, hit-tests the selected control to decide what a press would
        /// start; in active states, applies the drag to the selected item.
        /// </summary>
        void ModeMove_MouseMove (MouseEventArgs e) {
            switch (Status) {
                case WorkspaceStatus.None:
                case WorkspaceStatus.CanMove:
                case WorkspaceStatus.CanResizeWidth:
                case WorkspaceStatus.CanResizeHeight:
                case WorkspaceStatus.CanResizeBoth:
                case WorkspaceStatus.CanMovePoint:
                    // Without a selection the status is left as it is and nothing else happens.
                    if (SelectedControl == null) return;
                    bool sizingWidth = false;
                    bool sizingHeight = false;
                    bool moving = false;
                    if (SelectedControl.IsSizeableWidthAtPoint(CursorLocation))
                    {
                        sizingWidth = true;
                    }
                    if (SelectedControl.IsSizeableHeightAtPoint(CursorLocation))
                    {
                        sizingHeight = true;
                    }
                    if (SelectedControl.IsAtPoint(CursorLocation))
                    {
                        moving = true;
                    }
                    // Priority is resize-both, then width, then height, then move; a point on both
                    // a resize edge and the body therefore offers resizing. CanMovePoint is never
                    // produced here and is replaced by one of these results.
                    if (sizingHeight && sizingWidth)
                    {
                        Status = WorkspaceStatus.CanResizeBoth;
                    }
                    else
                        if (sizingWidth)
                        {
                            Status = WorkspaceStatus.CanResizeWidth;
                        }
                        else
                            if (sizingHeight)
                            {
                                Status = WorkspaceStatus.CanResizeHeight;
                            }
                            else
                                if (moving)
                                {
                                    Status = WorkspaceStatus.CanMove;
                                }
                                else
                                {
                                    Status = WorkspaceStatus.None;
                                }
                    break;
                // Moving status is reached only after a press while CanMove, and any selection
                // change resets Status to None, so SelectedControl is set here.
                case WorkspaceStatus.Moving:
                    // Example: an item at (100,40) pressed at (110,50) has offset (-10,-10); with
                    // the cursor at (130,70) the item moves to (120,60).
                    Point moveTo = CursorLocation;
                    moveTo.Offset(MoveOffset);
                    SelectedControl.Item.Location = moveTo;
                    // Moving a device moves its ports, so cable endpoints are re-anchored to the
                    // new port positions.
                    if (SelectedControl.Item is DeviceItem)
                    {
                        RepairCable();
                    }
                    break;
                // The new size comes from the control's GetSizeToPoint for the cursor position.
                case WorkspaceStatus.ResizingBoth:
                    Point sizeTo = CursorLocation;
                    Size newSizeBoth = SelectedControl.GetSizeToPoint(sizeTo);
                    SelectedControl.Item.Size = newSizeBoth;
                    break;
                // Takes only the width from the computed size and keeps the current height.
                case WorkspaceStatus.ResizingWidth:
                    Point sizeTo_ = CursorLocation;
                    Size newSizeWidth = SelectedControl.GetSizeToPoint(sizeTo_);
                    newSizeWidth = new Size(newSizeWidth.Width, SelectedControl.Item.Size.Height);
                    SelectedControl.Item.Size = newSizeWidth;
                    break;
                // Takes only the height from the computed size and keeps the current width.
                case WorkspaceStatus.ResizingHeight:
                    Point sizeTo__ = CursorLocation;
                    Size newSizeHeight = SelectedControl.GetSizeToPoint(sizeTo__);
                    newSizeHeight = new Size(SelectedControl.Item.Size.Width, newSizeHeight.Height);
                    SelectedControl.Item.Size = newSizeHeight;
                    break;
            }
        }
        
        /// <summary>
        /// Turns a Can status into the matching active status for any button. Otherwise a left
        /// press selects the topmost control under the cursor.
        /// </summary>
        void ModeMove_MouseDown (MouseEventArgs e)
        {
            switch (Status) {
                case WorkspaceStatus.CanMove:
                    Status = WorkspaceStatus.Moving;
                    break;
                case WorkspaceStatus.CanResizeWidth:
                    Status = WorkspaceStatus.ResizingWidth;
                    break;
                case WorkspaceStatus.CanResizeHeight:
                    Status = WorkspaceStatus.ResizingHeight;
                    break;
                case WorkspaceStatus.CanResizeBoth:
                    Status = WorkspaceStatus.ResizingBoth;
                    break;
                case WorkspaceStatus.CanMovePoint:
                    Status = WorkspaceStatus.MovingPoint;
                    break;
                case WorkspaceStatus.None:
                default:
                    // Selecting a control resets Status to None through the SelectedControl
                    // setter. Picking an item and then dragging it therefore takes two presses:
                    // the next mouse move sets CanMove, and the next press starts Moving.
                    if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                    {
                        SelectControlAtPoint(CursorLocation);
                    }
                    break;
            }
            // Recorded on every press, after any selection change, so MoveOffset always refers to
            // the control that a following drag will move.
            MoveStart = CursorLocation;
            if (SelectedControl != null) {
                MoveOffset = new Point(SelectedControl.Item.Location.X - MoveStart.X, SelectedControl.Item.Location.Y - MoveStart.Y);
            }
        }
        
        /// <summary>
        /// Releasing any button ends the current action; the next mouse move re-evaluates the Can
        /// status.
        /// </summary>
        void ModeMove_MouseUp (MouseEventArgs e) {
            Status = WorkspaceStatus.None;
        }

        /// <summary>
        /// Wire-mode state: SrcPort and SrcPoint come from the port hovered before the press;
        /// NewCableControl is a temporary cable that lives only in Ctrls while it is being dragged.
        /// </summary>
        PortElement SrcPort;
        Point SrcPoint;
        CableControl NewCableControl;

        /// <summary>
        /// Asks each device control for the port's drawing point and returns the first one found.
        /// It throws when no device control shows the port; RepairCable swallows that case.
        /// </summary>
        private Point GetPortPoint (PortElement pe) {
            foreach (DeviceControl dc in Ctrls.OfType<DeviceControl>()) {
                Point? p = dc.GetPointOfPort(pe);
                if (p.HasValue) {
                    return p.Value;
                }
            }
            throw new Exception("No point");
        }

        private PortControl _foundPortControl;

        /// <summary>
        /// The setter clears the previous port's highlight and sets its CanConnect back to true, so
        /// a refusal marked during wiring lasts only while that port is hovered. It then highlights
        /// the new port.
        /// </summary>
        private PortControl FoundPortControl {
            get {
                return _foundPortControl;
            }
            set {
                if (_foundPortControl != null) {
                    _foundPortControl.Selected = false;
                    _foundPortControl.Item.CanConnect = true;
                }
                _foundPortControl = value;
                if (_foundPortControl != null) {
                    _foundPortControl.Selected = true;
                }
            }
        }

        /// <summary>
        /// Finds the hovered port, checking devices from the highest layer down so the topmost
        /// device wins. Then it either drives the loose end of a cable being dragged or arms the
        /// source port for a new cable.
        /// </summary>
        void ModeWire_MouseMove (MouseEventArgs e) {
            var dcs = Ctrls.OfType<DeviceControl>().OrderByDescending(ic => ic.Item.Layer);
            bool found = false;
            foreach (DeviceControl dc in dcs) {
                PortControl pc = dc.GetPortControlAtPoint(CursorLocation);
                if (pc != null) {
                    // This runs on every move, even for the same port, so that port's CanConnect
                    // is reset to true before the check below decides it again.
                    FoundPortControl = pc;
                    found = true;
                    break;
                }
            }
            if (!found) {
                FoundPortControl = null;
            }
            switch (Status) {
                case WorkspaceStatus.FoundDevPortB:
                case WorkspaceStatus.SearchingDevPortB:
                    if (FoundPortControl != null) {
                        // The cable element already has its SrcPort, so the check sees both ends
                        // before the destination is accepted.
                        if (NewCableControl.Item.Element.CanConnectToPort(FoundPortControl.Item.Element)) {
                            NewCableControl.Item.Element.DstPort = FoundPortControl.Item.Element;
                            // An accepted port snaps end B to the port's drawing point instead of
                            // following the cursor.
                            NewCableControl.Item.PointB = GetPortPoint(NewCableControl.Item.Element.DstPort);
                            FoundPortControl.Item.CanConnect = true;
                            Status = WorkspaceStatus.FoundDevPortB;
                            // This break leaves the switch, skipping the fallback below.
                            break;
                        }
                        // Marks a hovered port that the cable refuses.
                        FoundPortControl.Item.CanConnect = false;
                    }
                    // With no acceptable port, the destination is cleared and end B follows the
                    // cursor, so releasing now discards the cable.
                    Status = WorkspaceStatus.SearchingDevPortB;
                    NewCableControl.Item.Element.DstPort = null;
                    NewCableControl.Item.PointB = CursorLocation;
                    break;
                case WorkspaceStatus.FoundDevPortA:
                default:
                    // Outside a drag, hovering a port remembers it and its point as the future
                    // source; leaving all ports returns to None.
                    if (FoundPortControl != null) {
                        SrcPort = FoundPortControl.Item.Element;
                        SrcPoint = GetPortPoint(SrcPort);
                        Status = WorkspaceStatus.FoundDevPortA;
                    } else {
                        Status = WorkspaceStatus.None;
                    }
                    break;
            }
        }

        /// <summary>
        /// A press starts a cable only while a source port is armed (FoundDevPortA); presses
        /// anywhere else are ignored.
        /// </summary>
        void ModeWire_MouseDown (MouseEventArgs e) {
            switch (Status) {
                case WorkspaceStatus.FoundDevPortA:
                    CableItem ci = new CableItem();
                    // The item's own factory builds the control; end A is fixed at the source port
                    // and end B starts at the cursor.
                    NewCableControl = ci.CreateControl() as CableControl;
                    NewCableControl.Item.Element.SrcPort = SrcPort;
                    NewCableControl.Item.PointA = SrcPoint;
                    NewCableControl.Item.PointB = CursorLocation;
                    // The control is added to Ctrls only, not to Workspace.Items, so it is drawn
                    // during the drag but is not yet part of the workspace.
                    Ctrls.Add(NewCableControl);
                    Status = WorkspaceStatus.SearchingDevPortB;
                    break;
            }
        }

        /// <summary>
        /// Ends a wiring drag and always returns Status to None.
        /// </summary>
        void ModeWire_MouseUp (MouseEventArgs e) {
            switch (Status) {
                case WorkspaceStatus.FoundDevPortA:
                case WorkspaceStatus.SearchingDevPortB:
                    // A release without an accepted destination drops the temporary cable; nothing
                    // was added to the project.
                    Ctrls.Remove(NewCableControl);
                    break;
                case WorkspaceStatus.FoundDevPortB:
                    // On success the temporary control is replaced: the element goes into the
                    // project and the item into the workspace, whose ItemAdded handler creates a
                    // fresh control for it.
                    Ctrls.Remove(NewCableControl);
                    Project.Elements.Add(NewCableControl.Item.Element);
                    Workspace.Items.Add(NewCableControl.Item);
                    break;
            }
            Status = WorkspaceStatus.None;
        }

        /// <summary>
        /// Run mode ignores mouse movement.
        /// </summary>
        void ModeRun_MouseMove (MouseEventArgs e) {
        }

        /// <summary>
        /// In Run mode a left press selects the control under the cursor and, for a contact
        /// element, flips its Active flag; other elements are only selected.
        /// </summary>
        void ModeRun_MouseDown (MouseEventArgs e) {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left) {
                SelectControlAtPoint(CursorLocation);
                if (SelectedElement != null) {
                    if (SelectedElement is ContactElement) {
                        (SelectedElement as ContactElement).Active = !(SelectedElement as ContactElement).Active;
                    }
                }
            }
        }

        /// <summary>
        /// Run mode ignores button release.
        /// </summary>
        void ModeRun_MouseUp (MouseEventArgs e) {

        }

        private Workspace _workspace;

        /// <summary>
        /// Moves all subscriptions from the old workspace to the new one, resizes the buffers to
        /// the new workspace's zoomed size and rebuilds every item control.
        /// </summary>
        public Workspace Workspace {
            get {
                return _workspace;
            }
            set {
                Workspace olw = _workspace;
                _workspace = value;
                if (olw != _workspace) {
                    // WorkspaceUninstall also rebuilds the controls; _workspace already holds the
                    // new value at that point, so it builds from the new workspace.
                    WorkspaceUninstall(olw);
                }
                WorkspaceInstall(_workspace);
            }
        }

        /// <summary>
        /// Subscribes to workspace property changes and to item add/remove, then resizes the
        /// buffers and creates a control for every current item.
        /// </summary>
        private void WorkspaceInstall (Workspace w) {
            if (w != null) {
                w.PropertyChanged += new PropertyChangedEventHandler(w_PropertyChanged);
                w.Items.ItemAdded += new EventHandler<ItemEventArg<WorkspaceItem>>(Items_ItemAdded);
                w.Items.ItemRemoved += new EventHandler<ItemEventArg<WorkspaceItem>>(Items_ItemRemoved);
            }
            RecreateBuffers();
            CreateItemControls();
        }

        private void WorkspaceUninstall (Workspace w) {
            if (w != null) {
                w.PropertyChanged -= new PropertyChangedEventHandler(w_PropertyChanged);
                w.Items.ItemAdded -= new EventHandler<ItemEventArg<WorkspaceItem>>(Items_ItemAdded);
                w.Items.ItemRemoved -= new EventHandler<ItemEventArg<WorkspaceItem>>(Items_ItemRemoved);
            }
            CreateItemControls();
        }

        /// <summary>
        /// Workspace settings such as size, zoom and grid can change the control size and the grid,
        /// so the buffers are rebuilt and the background redrawn.
        /// </summary>
        void w_PropertyChanged (object sender, PropertyChangedEventArgs e) {
            RecreateBuffers();
            RedrawWorkspace();
        }

        /// <summary>
        /// Each item added to the workspace gets its control from the item's own CreateControl.
        /// </summary>
        void Items_ItemAdded (object sender, ItemEventArg<WorkspaceItem> e) {
            ItemControl ic = e.Item.CreateControl();
            Ctrls.Add(ic);
        }

        /// <summary>
        /// A control is removed only when exactly one control refers to the item; with none or
        /// several, Ctrls is left unchanged.
        /// </summary>
        void Items_ItemRemoved (object sender, ItemEventArg<WorkspaceItem> e) {
            var p = Ctrls.OfType<ItemControl>().Where(c => c.Item == e.Item);
            if (p.Count() == 1) {
                Ctrls.Remove(p.Single());
            }
        }
        
        /// <summary>
        /// Changing Mode resets Status, so a half-finished move, resize or wire does not carry over
        /// into the new mode; the selection is kept.
        /// </summary>
        public WorkspaceMode Mode
        {
            get
            {
                return (WorkspaceMode)ReadProperty(() => Mode);
            }
            set
            {
                WriteProperty(() => Mode, value);
                Status = WorkspaceStatus.None;
            }
        }

        /// <summary>
        /// Every status change also updates the mouse cursor.
        /// </summary>
        public WorkspaceStatus Status {
            get {
                return (WorkspaceStatus)ReadProperty(() => Status);
            }
            set {
                WriteProperty(() => Status, value);
                ChangeCursor(Status);
            }
        }

        /// <summary>
        /// Can and active states share a cursor. Wire-mode states have no case here, so they fall
        /// through to the default cursor.
        /// </summary>
        private void ChangeCursor (WorkspaceStatus ws) {
            switch (ws) {
                case WorkspaceStatus.CanMove:
                case WorkspaceStatus.Moving:
                    Cursor = Cursors.SizeAll;
                    break;
                case WorkspaceStatus.CanResizeWidth:
                case WorkspaceStatus.ResizingWidth:
                    Cursor = Cursors.SizeWE;
                    break;
                case WorkspaceStatus.CanResizeHeight:
                case WorkspaceStatus.ResizingHeight:
                    Cursor = Cursors.SizeNS;
                    break;
                case WorkspaceStatus.CanResizeBoth:
                case WorkspaceStatus.ResizingBoth:
                    Cursor = Cursors.SizeNWSE;
                    break;
                case WorkspaceStatus.CanMovePoint:
                case WorkspaceStatus.MovingPoint:
                    Cursor = Cursors.Cross;
                    break;
                case WorkspaceStatus.None:
                default:
                    Cursor = Cursors.Default;
                    break;
            }
        }

        /// <summary>
        /// Walks controls in ascending layer order and keeps the last hit, so the highest layer
        /// wins. With equal layers the later control in Ctrls wins, because OrderBy keeps that
        /// order. A point that hits nothing sets the selection to null.
        /// </summary>
        private void SelectControlAtPoint (Point p) {
            var ics = Ctrls.OfType<ItemControl>().OrderBy(ic => ic.Item.Layer);
            ItemControl sel = null;
            foreach (ItemControl ic in ics) {
                if (ic.IsAtPoint(p)) {
                    sel = ic;
                }
            }
            SelectedControl = sel;
        }

        /// <summary>
        /// Acts only when the value really changes. It resets Status, moves the Selected flag from
        /// the old control to the new one, publishes the item and element to the Project, and swaps
        /// the context menu.
        /// </summary>
        public ItemControl SelectedControl {
            get {
                return (ItemControl)ReadProperty(() => SelectedControl);
            }
            set {
                ItemControl isc = SelectedControl;
                WriteProperty(() => SelectedControl, value);
                if (isc != SelectedControl) {
                    Status = WorkspaceStatus.None;
                    if (isc != null) {
                        isc.Selected = false;
                    }
                    if (SelectedControl != null) {
                        SelectedControl.Selected = true;
                    }
                    if (SelectedControl != null) {
                        Project.SelectedItem = SelectedItem;
                        Project.SelectedElement = SelectedElement;
                        ContextMenuStrip = cms_Item;
                    } else {
                        Project.SelectedItem = null;
                        Project.SelectedElement = null;
                        ContextMenuStrip = cms_Workspace;
                    }
                }
            }
        }

        /// <summary>
        /// Controls currently drawn: one per workspace item, plus the temporary cable while wiring.
        /// </summary>
        private ItemControlCollection _ctrls = new ItemControlCollection();

        public ItemControlCollection Ctrls {
            get {
                return _ctrls;
            }
        }

        /// <summary>
        /// Subscribes to the control and, for element items, to the element itself, so a change in
        /// either repaints the canvas.
        /// </summary>
        void _ctrls_ItemAdded (object sender, ItemEventArg<ItemControl> e) {
            e.Item.PropertyChanged += new PropertyChangedEventHandler(Item_PropertyChanged);
            if (e.Item.Item is ElementItem) {
                (e.Item.Item as ElementItem).Element.PropertyChanged += new PropertyChangedEventHandler(Element_PropertyChanged);
            }
            RedrawWorkspace(false);
        }

        /// <summary>
        /// Mirrors _ctrls_ItemAdded, so a removed control or its element no longer triggers redraws
        /// here.
        /// </summary>
        void _ctrls_ItemRemoved (object sender, ItemEventArg<ItemControl> e) {
            e.Item.PropertyChanged -= new PropertyChangedEventHandler(Item_PropertyChanged);
            if (e.Item.Item is ElementItem) {
                (e.Item.Item as ElementItem).Element.PropertyChanged -= new PropertyChangedEventHandler(Element_PropertyChanged);
            }
            RedrawWorkspace(false);
        }

        void Item_PropertyChanged (object sender, PropertyChangedEventArgs e) {
            RedrawWorkspace(false);
        }

        void Element_PropertyChanged (object sender, PropertyChangedEventArgs e) {
            RedrawWorkspace(false);
        }

        /// <summary>
        /// Rebuilds every cable from LLDP neighbour data: all existing cable elements and items are
        /// removed first, then one cable is created for each neighbour entry whose device and ports
        /// can be matched.
        /// </summary>
        public void CreateTopologyCables (IxnerenElement[] devices) {
            Project.Elements.Remove<CableElement>();
            Workspace.Items.Remove<CableItem>();
            foreach (IxnerenElement s in devices) {
                foreach (LldpRemoteDevice ld in s.Lldp.Remote) {

                    // Finds the project element whose IpAddress equals the reporting device's;
                    // Single below throws unless exactly one matches.
                    var toSwitches = Project.Elements.OfType<IxnerenElement>().Where(c => c.IpAddress.Equals(s.IpAddress));
                    // The neighbour is the project element whose local LLDP chassis id equals the
                    // remote chassis id; a cable is created only when exactly one matches.
                    var toDevices = Project.Elements.OfType<IxnerenElement>().Where(c => c.Lldp.Local.ChassisId.Equals(ld.ChassisId));

                    if (toDevices.Count() == 1) {
                        CableElement ce = new CableElement();

                        var toSwitch = toSwitches.Single();
                        var toDevice = toDevices.Single();

                        var ports = toSwitch.Ports;
                        foreach (PortElement p in ports) {
                            // The destination is the reporting device's port named "P" plus the
                            // remote entry's bIfIdx, for example bIfIdx 3 gives "P3", provided the
                            // cable accepts it.
                            if (p.Name == String.Format("P{0}", ld.PortId.bIfIdx) && ce.CanConnectToPort(p)) {
                                ce.DstPort = p;
                                break;
                            }
                        }

                        var dstPorts = toDevice.Ports;
                        foreach (PortElement p in dstPorts) {
                            // The source is the neighbour's port named "P" plus the first value of
                            // the remote PortId data, checked after DstPort is set so
                            // CanConnectToPort sees the destination.
                            if (p.Name == String.Format("P{0}", ld.PortId.Data[0]) && ce.CanConnectToPort(p)) {
                                ce.SrcPort = p;
                                break;
                            }
                        }

                        // A cable is added only when both ends matched; adding the item creates
                        // its control through Items_ItemAdded.
                        if (ce.DstPort != null && ce.SrcPort != null) {
                            ElementItem ei = ElementItem.CreateItem(ce);
                            Project.Elements.Add(ce);
                            Workspace.Items.Add(ei);
                        }
                    }
                }
                // Runs once per reporting device, re-anchoring all cable endpoints to their ports'
                // drawing points.
                RepairCable();
            }
        }

        /// <summary>
        /// Maps discovered devices to project elements by IP address, copies each discovered LLDP
        /// table onto its element, and then builds cables from those elements.
        /// </summary>
        public void CreateTopologyCables (EthernetIxnerenDevice[] devices) {
            List<IxnerenElement> objects = new List<IxnerenElement>();

            foreach (EthernetIxnerenDevice device in devices) {
                // Devices of unknown product are skipped.
                if (device.Product == ProductIxneren.Unknown) continue;
                // Single throws when zero or several project elements share the IP address; the
                // catch skips such devices.
                try {
                    var myDevice = Project.Elements.OfType<IxnerenElement>().Where(c => c.IpAddress.Equals(device.IpAddress)).Single();
                    if (myDevice == null) continue;

                    objects.Add(myDevice);
                    myDevice.Lldp = device.Device.Lldp;

                } catch {
                    continue;
                }
   
            }


            var newDevices = objects.ToArray();
            CreateTopologyCables(newDevices);
        }


        #region internal area

        /// <summary>
        /// Rebuilds Ctrls from the workspace items. Cables are re-anchored only after every control
        /// exists, so the device controls that own the ports are already present.
        /// </summary>
        private void CreateItemControls () {
            Ctrls.Clear();
            foreach (WorkspaceItem wsi in Workspace.Items) {
                ItemControl c = wsi.CreateControl();
                Ctrls.Add(c);
            }
            RepairCable();
            RedrawWorkspace(false);
        }

        /// <summary>
        /// Converts a zoomed client point to workspace coordinates by dividing by Zoom/100 and
        /// rounding: at zoom 150, (300,75) becomes (200,50).
        /// </summary>
        private Point PointBeforeZoom (Point p) {
            float X = p.X;
            float Y = p.Y;
            float Zoom = Workspace.Zoom;
            Zoom /= 100;
            X /= Zoom;
            Y /= Zoom;
            Point rp = new Point((int)Math.Round(X), (int)Math.Round(Y));
            return rp;
        }

        /// <summary>
        /// Scales a workspace size to client pixels; SizeF.ToSize truncates, so 801x601 at zoom 50
        /// gives 400x300.
        /// </summary>
        private Size SizeAfterZoom (Size size) {
            float X = size.Width;
            float Y = size.Height;
            float Zoom = Workspace.Zoom;
            Zoom /= 100;
            X *= Zoom;
            Y *= Zoom;
            SizeF rsize = new SizeF(X, Y);
            return rsize.ToSize();
        }

        /// <summary>
        /// Places both ends of each cable control at its ports' current drawing points. An end
        /// whose port is unset or not shown on any device makes GetPortPoint throw, and that end
        /// keeps its previous point.
        /// </summary>
        public void RepairCable () {
            var cable = Ctrls.OfType<CableControl>();
            foreach (CableControl c in cable) {
                try {
                    c.Item.PointA = GetPortPoint(c.Item.Element.SrcPort);
                } catch {
                }
                try {
                    c.Item.PointB = GetPortPoint(c.Item.Element.DstPort);
                } catch {
                }
            }
        }

        /// <summary>
        /// Last cursor position in unzoomed workspace coordinates; DrawCursor draws it and the mode
        /// handlers hit-test with it.
        /// </summary>
        public Point CursorLocation {
            get {
                return (Point)ReadProperty(() => CursorLocation);
            }
            set {
                WriteProperty(() => CursorLocation, value);
            }
        }
        #endregion
        
        #region drawing

        /// <summary>
        /// bufGraphics is the foreground that OnPaint copies to the screen; bufGraphicsBackground
        /// holds the grid and is copied into the foreground on each redraw.
        /// </summary>
        BufferedGraphicsContext bufContext;
        BufferedGraphics bufGraphics;
        BufferedGraphics bufGraphicsBackground;

        /// <summary>
        /// Draws a translucent green cross ten units wide centred on the cursor, in workspace
        /// coordinates under the zoom transform.
        /// </summary>
        void DrawCursor (Graphics drawGraphics) {
            using (Pen drawPen = new Pen(Color.FromArgb(50, Color.Green), 1)) {
                drawGraphics.DrawLine(drawPen, CursorLocation.X - 5, CursorLocation.Y, CursorLocation.X + 5, CursorLocation.Y);
                drawGraphics.DrawLine(drawPen, CursorLocation.X, CursorLocation.Y - 5, CursorLocation.X, CursorLocation.Y + 5);
            }
        }

        /// <summary>
        /// Fills the background, outlines the workspace one unit inside its edge, and at zoom 100
        /// or more marks grid points with small squares from GridOffset in GridSize steps.
        /// </summary>
        void DrawGrid (Graphics drawGraphics) {
            drawGraphics.Clear(Color.LightGoldenrodYellow);
            using (Pen drawPen = new Pen(Color.Black, 1)) {
                drawGraphics.DrawRectangle(drawPen, 1, 1, Workspace.Size.Width - 2, Workspace.Size.Height - 2);
            }
            if (Workspace.Zoom >= 100) {
                using (Pen drawPen = new Pen(Color.Red, 1)) {
                    // Grid points stop more than five units before the right and bottom edges:
                    // with offset 10, step 20 and width 100, x takes 10, 30, 50, 70 and 90,
                    // because 90 is below 95.
                    for (int y = Workspace.GridOffset.Y; y < Workspace.Size.Height - 1 - 4; y += Workspace.GridSize.Height) {
                        for (int x = Workspace.GridOffset.X; x < Workspace.Size.Width - 1 - 4; x += Workspace.GridSize.Width) {
                            drawGraphics.DrawRectangle(drawPen, x - 1, y - 1, 2, 2);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Draws in ascending layer order, so higher layers paint over lower ones, matching the hit
        /// order in SelectControlAtPoint.
        /// </summary>
        private void DrawControls (Graphics g) {
            var a = Ctrls.OfType<ItemControl>().OrderBy(ic => ic.Item.Layer).Select(ic => ic);
            foreach (ItemControl ic in a) {
                    Matrix prevMatrix = g.Transform;
                    // Non-cable controls are shifted to their Location so they draw in local
                    // coordinates. Cables skip the shift because their endpoints are already in
                    // workspace coordinates.
                    if (!(ic is CableControl)) {
                        Matrix newMatrix = prevMatrix.Clone();
                        Point tr = ic.Item.Location;
                        newMatrix.Translate(tr.X, tr.Y);
                        g.Transform = newMatrix;
                        // RenderingOrigin sets the origin for dithering and hatch brushes, so
                        // patterns line up with each control; it is reset to zero after the loop.
                        g.RenderingOrigin = tr;
                    }
                    ic.Draw(g);
                    // Restoring the saved matrix keeps one control's translation from leaking into
                    // the next.
                    g.Transform = prevMatrix;
            }
            g.RenderingOrigin = new Point();
        }

        /// <summary>
        /// initComplete gates RecreateBuffers and RedrawWorkspace until construction ends;
        /// isDisposing makes RecreateBuffers and OnPaint return early.
        /// </summary>
        bool initComplete = false;
        bool isDisposing = false;

        /// <summary>
        /// Full redraw that regenerates the grid as well.
        /// </summary>
        private void RedrawWorkspace () {
            RedrawWorkspace(true);
        }

        /// <summary>
        /// Regenerates the grid only when asked, then rebuilds the foreground: background copy,
        /// controls, cursor. Refresh then paints it at once.
        /// </summary>
        private void RedrawWorkspace (bool redrawBackground) {
            if (!initComplete) return;
            if (redrawBackground) {
                DrawGrid(bufGraphicsBackground.Graphics);
            }
            // The zoom transform is saved and reset around the background copy, then restored, so
            // controls and cursor are drawn at zoom scale.
            Matrix zoomMatrix = bufGraphics.Graphics.Transform;
            bufGraphics.Graphics.ResetTransform();
            bufGraphicsBackground.Render(bufGraphics.Graphics);
            bufGraphics.Graphics.Transform = zoomMatrix;
            DrawControls(bufGraphics.Graphics);
            DrawCursor(bufGraphics.Graphics);
            Refresh();
        }

        /// <summary>
        /// Resizes the control to the zoomed workspace, replaces both buffers with ones of the new
        /// size, applies the zoom scale to both, and redraws everything.
        /// </summary>
        private void RecreateBuffers () {
            if (!initComplete || isDisposing) return;
            Size = SizeAfterZoom(Workspace.Size);
            // Buffers up to MaximumBuffer come from the context's reusable buffer; larger requests
            // get temporary buffers. The limit here is just over twice the control size.
            bufContext.MaximumBuffer = new Size(Width * 2 + 1, Height * 2 + 1);
            if (bufGraphics != null) {
                bufGraphics.Dispose();
            }
            if (bufGraphicsBackground != null) {
                bufGraphicsBackground.Dispose();
            }
            // Math.Max keeps each allocation at least 1x1 when the control has zero width or
            // height.
            bufGraphics = bufContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Math.Max(Width, 1), Math.Max(Height, 1)));
            bufGraphicsBackground = bufContext.Allocate(CreateGraphics(), new Rectangle(0, 0, Math.Max(Width, 1), Math.Max(Height, 1)));
            // Both buffers get the same scale, Zoom/100 on each axis: zoom 50 draws the workspace
            // at half size.
            float sx = 1;
            float sy = 1;
            float Zoom = Workspace.Zoom;
            Zoom /= 100;
            sx *= Zoom;
            sy *= Zoom;
            bufGraphics.Graphics.ScaleTransform(sx, sy);
            bufGraphicsBackground.Graphics.ScaleTransform(sx, sy);
            RedrawWorkspace();
            Invalidate();
            
        }

        /// <summary>
        /// Copies the foreground buffer to the screen; before the buffers exist nothing is drawn.
        /// </summary>
        protected override void OnPaint (PaintEventArgs e) {
            base.OnPaint(e);
            if (isDisposing) return;
            if (bufGraphics != null) {
                bufGraphics.Render(e.Graphics);
            }
        }
#endregion

        #region context_menu
        /// <summary>
        /// The selected control's item, or null when nothing is selected.
        /// </summary>
        Rensatix.Items.WorkspaceItem SelectedItem {
            get {
                Rensatix.Items.WorkspaceItem item = null;
                ItemControl ic = SelectedControl;
                if (ic != null) {
                    item = ic.Item;
                }
                return item;
            }
        }

        /// <summary>
        /// The selected item's element, or null when nothing is selected or the item is not an
        /// ElementItem.
        /// </summary>
        Element SelectedElement {
            get {
                Element el = null;
                WorkspaceItem item = SelectedItem;
                if (item != null) {
                    if (item is Rensatix.Items.ElementItem) {
                        el = (item as ElementItem).Element;
                    }
                }
                return el;
            }
        }
        
        /// <summary>
        /// Edits a copy of the workspace settings and applies it only on OK, so Cancel leaves the
        /// workspace untouched.
        /// </summary>
        private void tsmi_WorkspaceConfig_Click (object sender, EventArgs e) {
            SettingForm form = new SettingForm();
            form.Setting = Workspace.CreateCopy();
            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                Workspace.CopyFromSettings(form.Setting);
            }
        }

        /// <summary>
        /// Before the item menu opens, shows only the entries that fit the selected item's and
        /// element's types, then rebuilds the Move submenu.
        /// </summary>
        private void cms_Item_Opening (object sender, CancelEventArgs e) {
            WorkspaceItem item = SelectedItem;
            Element elem = SelectedElement;
            tsmi_LoadImage.Visible = item is UserImageItem;
            tsmi_LoadActive.Visible = item is UserReleItem;
            tsmi_LoadInactive.Visible = item is UserReleItem;
            // Device entries depend on the element's type; an item without an element hides them
            // all in the else branch.
            if (elem != null) {
                changePasswordToolStripMenuItem.Visible = elem is IxnerenElement;
                changeUserPasswordToolStripMenuItem.Visible = elem is IxnerenElement;

                tsmi_DeviceStatus.Visible = elem is IxnerenElement;
                tsmi_DeviceDetails.Visible = elem is IxnerenElement;
                tsmi_DeviceConfig.Visible = elem is IxnerenElement;

                tsmi_Ping.Visible = elem is DeviceElement;
                tsmi_Voltage.Visible = elem is SwitchEElement || elem is Lan485Element;

                if (elem is IxnerenElement) {
                    // Restart is offered only when the element reports CanRestart.
                    tsmi_DeviceRestart.Visible = (elem as IxnerenElement).CanRestart;
                } else {
                    tsmi_DeviceRestart.Visible = false;
                }

                tsmi_Modification.Visible = elem is Backbone22Element;
                tsmi_SfpPort.Visible = elem is Switch2G6S116EElement;
                tsmi_DeviceSyslog.Visible = (elem is IplogDelta1Element || elem is Switch2G217EElement || elem is Switch2G6S116EElement || elem is Switch2G2710FElement);

            } else {
                changePasswordToolStripMenuItem.Visible = false;
                tsmi_DeviceStatus.Visible = false;
                tsmi_DeviceDetails.Visible = false;
                tsmi_DeviceConfig.Visible = false;
                tsmi_Ping.Visible = false;
                tsmi_Voltage.Visible = false;
                tsmi_DeviceRestart.Visible = false;
                tsmi_Modification.Visible = false;
                tsmi_SfpPort.Visible = false;
                tsmi_DeviceSyslog.Visible = false;
            }



            // The Move submenu lists every other workspace in the project, with the workspace
            // itself stored in Tag for m_Click.
            tsmi_Move.DropDownItems.Clear();
            foreach(Rensatix.Items.Workspace workspace in Project.Workspaces) {
                if (workspace == Workspace) continue;
                ToolStripMenuItem m = new ToolStripMenuItem();
                m.Text = workspace.ToString();
                m.Tag = workspace;
                m.Click += new EventHandler(m_Click);
                tsmi_Move.DropDownItems.Add(m);
            }
            // With only one workspace the submenu would be empty, so Move is hidden.
            tsmi_Move.Visible = tsmi_Move.DropDownItems.Count > 0;

        }

        /// <summary>
        /// Moves the selected item to the workspace stored in the clicked entry's Tag. Removing it
        /// here drops its control from this canvas; its element stays in the project.
        /// </summary>
        void m_Click (object sender, EventArgs e) {
            WorkspaceItem item = SelectedItem;
            Rensatix.Items.Workspace workspace = (sender as ToolStripMenuItem).Tag as Rensatix.Items.Workspace;

            Workspace.Items.Remove(item);
            workspace.Items.Add(item);
        }

        /// <summary>
        /// Opens a non-modal ping window for the selected element; the menu shows this entry only
        /// for DeviceElement selections.
        /// </summary>
        private void tsmi_Ping_Click(object sender, EventArgs e)
        {
            Element elem = SelectedElement;
            IcmpPingForm pingForm = new IcmpPingForm()
            {
                Device = (DeviceElement)elem
            };
            pingForm.Show();
        }

        /// <summary>
        /// Connects through the master login dialog, reads the device's configuration into a
        /// configurator, and stores it as the element's DeviceConfig.
        /// </summary>
        private void tsmi_DeviceDownload_Click(object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            try {
                dev.MonitorConnectMasterDialog();
                DeviceConfigurator conf = new DeviceConfigurator(dev.MonitorDev);
                conf.CopyFromDevice(dev.MonitorDev);
                conf.SaveAsDefault();
                dev.DeviceConfig = conf.CreateSmlDefault();
                dev.MonitorDisconnect(true);
            } catch (Exception ex) {
                dev.MonitorDisconnect();
                if (ex is BadPasswordException) {
                    MessageBox.Show(ErrorStrings.BadPassword);
                } else {
                    MessageBox.Show(ErrorStrings.DeviceDownload);
                }
                return;
            }
            MessageBox.Show(InfoStrings.DeviceDownload);
        }

        /// <summary>
        /// Builds a default configuration without contacting the device and stores it in the
        /// element; failures show an error, success shows nothing.
        /// </summary>
        private void tsmi_DeviceDownloadDefault_Click (object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            try {
                // Backbone22 defaults come from a virtual device built from the element's detail;
                // other products load a resource configuration chosen by product and version.
                if (dev.DeviceProduct == ProductIxneren.DeviceBackbone22) {
                    Backbone22Element bb = (Backbone22Element)dev;
                    DeviceBackbone22 d = new DeviceBackbone22(dev.Version);
                    d.DetailUpdate(bb.CreateDetail());
                    DeviceConfigurator c = new DeviceConfigurator(d);
                    d.GenerateOffline(c);
                    dev.DeviceConfig = c.CreateSmlDefault();
                } else {
                    dev.DeviceConfig = DeviceConfigurator.GetSmlFromRes(DeviceConfig.GetConfig(dev.DeviceProduct, dev.Version));
                }
            } catch {
                MessageBox.Show(ErrorStrings.DeviceDownload);
            }
        }

        /// <summary>
        /// Opens the configuration form offline against a virtual device loaded from the stored
        /// configuration; on OK the edits are kept as the element's pending DeviceUpdate.
        /// </summary>
        private void tsmi_DeviceOffline_Click (object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            if (dev.DeviceConfig == null) {
                if (dev.IpAddress.StartsWith("127")) {
                    tsmi_DeviceDownloadDefault_Click(sender, e);
                }
            }
            // The check is repeated because the default generation above can fail and leave
            // DeviceConfig null.
            if (dev.DeviceConfig == null) {
                MessageBox.Show(ErrorStrings.DeviceRunDownload);
            } else {
                DeviceConfigurator c;
                if (dev.DeviceProduct == ProductIxneren.DeviceBackbone22) {
                    Backbone22Element bb = (Backbone22Element)dev;
                    DeviceBackbone22 d = new DeviceBackbone22(dev.Version);
                    d.DetailUpdate(bb.CreateDetail());
                    
                    c = new DeviceConfigurator(d);
                    c.CopyFromSml(dev.DeviceConfig);
                    DeviceBackbone22.RepairPortnames(c);
                    c.SaveAsDefault();
                } else {
                    c = new DeviceConfigurator(DeviceIxneren.GetVirtualDevice(dev.DeviceProduct, dev.Version));
                    c.CopyFromSml(dev.DeviceConfig);
                    c.SaveAsDefault();
                }

                // The form edits configurator c, and an earlier pending update is passed in so
                // editing resumes from it.
                DeviceConfigForm form = new DeviceConfigForm();
                form.IsOffline = true;
                form.Project = Project;
                form.Element = dev;
                form.DevConf = c;
                if (dev.DeviceUpdate != null) {
                    form.SmlUpdate = dev.DeviceUpdate;
                }
                // Only the pending update changes; DeviceConfig stays as it was.
                if (form.ShowDialog() == DialogResult.OK) {
                    dev.DeviceUpdate = c.CreateSmlUpdate();
                }
            }
        }

        /// <summary>
        /// Connects to the device, logs in at master level, and opens the live configuration form;
        /// afterwards the element's stored configuration and IP address are synced from the device.
        /// </summary>
        private void tsmi_DeviceOnline_Click (object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            try {
            dev.MonitorConnect();
            LoginLevelIxnerenDevice loginLevel = LoginLevelIxnerenDevice.Unknown;
            bool isPassword = false;
            // The loop exists only for the SNMP retry: a failed login with saved credentials sets
            // isPassword and continues, so the same protocol branch runs again and asks the user.
            while (true) {
                // Example: a saved v2c community that the device rejects throws, the catch sets
                // isPassword, and the next pass shows EnterSnmp2Form.
                switch (dev.MonitorProtocolDetected()) {
                    case DevProtocol.Snmpv2c:
                        if (isPassword) {
                            EnterSnmp2Form escform = new EnterSnmp2Form();
                            escform.Text = FormStrings.LoginNormal;
                            // Cancelling the credentials dialog throws, which ends in the generic
                            // error message.
                            if (escform.ShowDialog() != DialogResult.OK) throw new Exception();
                            loginLevel = dev.MonitorLoginSnmpV2c(escform.Community);
                            if (Settings.Project.CheckLowPasswordSnmp2(escform.Community))
                            {
                                Project.ShowLowPassword();
                            }
                            if (Project.AskSavePassword()) {
                                Project.SavePasswordSnmp2Write(escform.Community);
                            }
                        } else {
                            // The first attempt uses the project's saved write community; a
                            // user-entered community may also be saved to the project on request.
                            try {
                                loginLevel = dev.MonitorLoginSnmpV2c(Project.SnmpV2ComunityWrite);
                                if (Settings.Project.CheckLowPasswordSnmp2(Project.SnmpV2ComunityWrite))
                                {
                                    Project.ShowLowPassword();
                                }
                            } catch {
                                isPassword = true;
                                continue;
                            }
                        }
                        // goto leaves both the switch and the loop once a login call returned
                        // without throwing.
                        goto login_ok;


                    case DevProtocol.Snmpv3:
                        if (isPassword) {
                            EnterSnmp3Form esform = new EnterSnmp3Form();
                            esform.Text = FormStrings.LoginNormal;
                            if (esform.ShowDialog() != DialogResult.OK) throw new Exception();
                            loginLevel = dev.MonitorLoginSnmpV3(esform.Username, esform.Auth, esform.Priv);
                            if (Settings.Project.CheckLowPasswordSnmp3(esform.Username, esform.Auth, esform.Priv))
                            {
                                Project.ShowLowPassword();
                            }
                            if (Project.AskSavePassword()) {
                                Project.SavePasswordSnmp3Master(esform.Username, esform.Auth, esform.Priv);
                            }
                        } else {
                            try {
                                loginLevel = dev.MonitorLoginSnmpV3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv);
                                if (Settings.Project.CheckLowPasswordSnmp3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv))
                                {
                                    Project.ShowLowPassword();
                                }
                            } catch {
                                isPassword = true;
                                continue;
                            }
                        }
                        goto login_ok;


                    // Other protocols ask for the master password at once, with no
                    // saved-credential attempt.
                    default:
                        EnterPasswordForm epfrm = new EnterPasswordForm();
                        epfrm.Text = FormStrings.LoginNormal;
                        epfrm.LabelText = InfoStrings.EnterMasterPassword;
                        if (epfrm.ShowDialog() != DialogResult.OK) throw new Exception();
                        loginLevel = dev.MonitorLogin(LoginLevelIxnerenDevice.Master, epfrm.Password);
                        goto login_ok;
                }
            }
        // Whatever path reached here, only a master-level login may configure; any other level
        // ends in the bad-password message.
        login_ok:

            if (loginLevel != LoginLevelIxnerenDevice.Master) throw new BadPasswordException();

            DeviceConfigForm form = new DeviceConfigForm();
            form.Project = Project;
            form.Element = dev;
            form.Dev = dev.MonitorDev;
            // The stored offline configuration and pending update are handed to the form so it can
            // offer them.
            if (dev.DeviceConfig != null) {
                form.SmlOffline = dev.DeviceConfig;
            }
            if (dev.DeviceUpdate != null) {
                form.SmlUpdate = dev.DeviceUpdate;
            }
            // On OK the form's result becomes the stored configuration, and the pending update is
            // cleared.
            if (form.ShowDialog() == DialogResult.OK) {
                dev.DeviceConfig = form.CreateSmlDefault();
                dev.DeviceUpdate = null;
            }
            // The device may have a new IP after configuration, so the element's IpAddress is
            // synced to the device's current address.
            IpAddr ia = ((DeviceIxnerenIp)dev.MonitorDev).Ip.Ip;
            string ias = ia.ToString();
            if (dev.IpAddress != ias) {
                dev.IpAddress = ias;
            }
            dev.MonitorDisconnect(true);
            } catch (Exception ex) {
                try {
                    dev.MonitorDisconnect(false);
                } catch {
                }
                if (ex is BadPasswordException) {
                    MessageBox.Show(ErrorStrings.BadPassword);
                } else {
                    MessageBox.Show(ErrorStrings.Error);
                }
            }
        }

        /// <summary>
        /// Opens the voltage form; any exception, including the cast of the selected element, is
        /// shown with its message.
        /// </summary>
        private void tsmi_Voltage_Click(object sender, EventArgs e)
        {
            Element elem = SelectedElement;

            try
            {
                IxnerenElement dev = (IxnerenElement)elem;
                VoltageForm form = new VoltageForm(dev);
                form.ShowDialog();
            }
            catch (Exception m)
            {
                MessageBox.Show(m.Message.ToString());
            }

        }
        /// <summary>
        /// Loads the contact image file shown for the active state; only ArgumentException is
        /// caught, so other load errors propagate.
        /// </summary>
        private void tsmi_LoadActive_Click(object sender, EventArgs e)
        {
            if (openFileDialog_Image.ShowDialog() == DialogResult.OK) {
                try {
                    (SelectedItem as UserReleItem).LoadFileActive(openFileDialog_Image.FileName);
                } catch (ArgumentException) {
                    MessageBox.Show(ErrorStrings.Error);
                }
            }
        }

        /// <summary>
        /// Same as the active-state loader, but for the inactive-state image.
        /// </summary>
        private void tsmi_LoadInactive_Click(object sender, EventArgs e)
        {
            if (openFileDialog_Image.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    (SelectedItem as UserReleItem).LoadFileInactive(openFileDialog_Image.FileName);
                }
                catch (ArgumentException)
                {
                    MessageBox.Show(ErrorStrings.Error);
                }
            }
        }

        /// <summary>
        /// Loads a user image file; the dialog object is shared, so it reopens with the last chosen
        /// file name.
        /// </summary>
        private void tsmi_LoadImage_Click(object sender, EventArgs e) {
            if (openFileDialog_Image.ShowDialog() == DialogResult.OK) {
                try {
                    (SelectedItem as UserImageItem).LoadFile(openFileDialog_Image.FileName);
                } catch (ArgumentException) {
                    MessageBox.Show(ErrorStrings.Error);
                }
            }
        }

        /// <summary>
        /// Connects at user level, shows the status form modally, then disconnects; any failure
        /// disconnects with false and shows the status error.
        /// </summary>
        private void tsmi_DeviceStatus_Click(object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            try {
                dev.MonitorConnectUser();
                new DeviceStatusForm() {
                    Dev = dev.MonitorDev
                }.ShowDialog();
                dev.MonitorDisconnect();
            } catch {
                dev.MonitorDisconnect(false);
                MessageBox.Show(ErrorStrings.DeviceStatus);
            }
        }

        /// <summary>
        /// Edits only locally stored details (PoE, modification, power source, accessories) and
        /// applies them on OK; the device is not contacted.
        /// </summary>
        private void tsmi_DeviceDetails_Click (object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            IxnerenDeviceDetails form = new IxnerenDeviceDetails(Details.CategoryDetails.Instance, dev);
            if (form.ShowDialog() == DialogResult.OK) {
                dev.Poe = form.SeletectedPoe;
                dev.Modification = form.SeletectedModification;
                dev.PowerSource = form.SelectedSource;
                dev.Accessories = form.SelectedAccessories;
            }
        }

        /// <summary>
        /// After confirmation, connects at user level, sets the DoRestart flag on the device's Ip
        /// part and disconnects with true; any failure disconnects with false and shows an error.
        /// </summary>
        private void tsmi_DeviceRestart_Click(object sender, EventArgs e) {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;

            if (MessageBox.Show(TextStrings.DeviceRestart,"", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            
            try {
                dev.MonitorConnectUser();
                ((DeviceIxnerenIp)dev.MonitorDev).Ip.DoRestart = true;
                dev.MonitorDisconnect(true);
            } catch {
                dev.MonitorDisconnect(false);
                MessageBox.Show(ErrorStrings.Error);
            }
        }

        private void changeUserPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangePasswordDialog(LoginLevelIxnerenDevice.User);
        }

        private void changeMasterPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangePasswordDialog(LoginLevelIxnerenDevice.Master);
        }

        /// <summary>
        /// Authenticates with current credentials, asks twice for the new ones, and changes them
        /// only when both entries match and meet the length minimums.
        /// </summary>
        private void ChangePasswordDialog(LoginLevelIxnerenDevice reqLevel)
        {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;
            bool success = false;
            try
            {
                dev.MonitorConnect();
                LoginLevelIxnerenDevice loginLevel = LoginLevelIxnerenDevice.Unknown;

                // Each branch first requires a login at the required level; a wrong level throws
                // BadPasswordException, which is reported as an incorrect password.
                switch (dev.MonitorProtocolDetected())
                {
                    case DevProtocol.Snmpv2c:
                        EnterSnmp2Form ecsf1 = new EnterSnmp2Form();
                        ecsf1.Text = FormStrings.LoginNormal;

                        if (ecsf1.ShowDialog() != DialogResult.OK) throw new Exception();
                        loginLevel = dev.MonitorLoginSnmpV2c(ecsf1.Community);
                        if (loginLevel != reqLevel) throw new BadPasswordException();

                        EnterSnmp2Form ecsf2 = new EnterSnmp2Form();
                        EnterSnmp2Form ecsf3 = new EnterSnmp2Form();
                        ecsf2.CheckStrength = true;
                        ecsf3.CheckStrength = true;
                        ecsf2.Text = FormStrings.LoginNew;
                        ecsf3.Text = FormStrings.LoginRepeatNew;

                        // A new community must be non-empty and typed the same twice; a cancel or
                        // a mismatch leaves success false.
                        if (ecsf2.ShowDialog() == DialogResult.OK && ecsf3.ShowDialog() == DialogResult.OK && ecsf2.Community == ecsf3.Community && ecsf2.Community.Length >= 1)
                        {
                            dev.MonitorChangeSnmpV2c(loginLevel, ecsf2.Community);
                            success = true;
                        }
                        break;
                    case DevProtocol.Snmpv3:
                        EnterSnmp3Form essf1 = new EnterSnmp3Form();
                        essf1.Text = FormStrings.LoginNormal;

                        if (essf1.ShowDialog() != DialogResult.OK) throw new Exception();
                        loginLevel = dev.MonitorLoginSnmpV3(essf1.Username, essf1.Auth, essf1.Priv);
                        if (loginLevel != reqLevel) throw new BadPasswordException();

                        EnterSnmp3Form essf2 = new EnterSnmp3Form();
                        EnterSnmp3Form essf3 = new EnterSnmp3Form();
                        essf2.CheckStrength = true;
                        essf3.CheckStrength = true;
                        essf2.Text = FormStrings.LoginNew;
                        essf3.Text = FormStrings.LoginRepeatNew;

                        // A new SNMPv3 user name needs at least one character, and both auth and
                        // priv keys need at least eight characters.
                        if (essf2.ShowDialog() == DialogResult.OK && essf3.ShowDialog() == DialogResult.OK && essf2.Username == essf3.Username
                            && essf2.Auth == essf3.Auth && essf2.Priv == essf3.Priv && essf2.Username.Length >= 1 && essf2.Auth.Length >= 8
                            && essf2.Priv.Length >= 8)
                        {
                            dev.MonitorChangeSnmpV3(loginLevel, essf2.Username, essf2.Auth, essf2.Priv);
                            success = true;
                        }
                        break;
                    // Other protocols always require the master password, even when the user
                    // password is being changed.
                    default:
                        EnterPasswordForm ef1 = new EnterPasswordForm();
                        ef1.LabelText = InfoStrings.EnterMasterPassword;

                        if (ef1.ShowDialog() != DialogResult.OK) throw new Exception();
                        loginLevel = dev.MonitorLogin(LoginLevelIxnerenDevice.Master, ef1.Password);
                        if (loginLevel != LoginLevelIxnerenDevice.Master) throw new BadPasswordException();


                        EnterPasswordForm ef2 = new EnterPasswordForm();
                        ef2.LabelText = InfoStrings.EnterNewPassword;
                        EnterPasswordForm ef3 = new EnterPasswordForm();
                        ef3.LabelText = InfoStrings.EnterNewPasswordAgain;

                        if (ef2.ShowDialog() == DialogResult.OK && ef3.ShowDialog() == DialogResult.OK && ef2.Password == ef3.Password && ef2.Password.Length >= 1) {
                            dev.MonitorDev.ChangePassword(reqLevel, ef2.Password);
                            // Only the user password is also stored on the element; a master
                            // password change updates just the device.
                            switch (reqLevel) {
                                case LoginLevelIxnerenDevice.User:
                                    dev.UserPassword = ef2.Password;
                                    break;
                            }
                            success = true;
                        }
                        break;
                }

                // The connection is closed normally even when no change was made.
                dev.MonitorDisconnect(true);

            }
            catch
            {
                // Any exception, including a cancelled login dialog, is reported as an incorrect
                // password after a disconnect that swallows its own errors.
                try
                {
                    dev.MonitorDisconnect(false);
                }
                catch
                {
                }
                MessageBox.Show(ErrorStrings.IncorrectPassword);
                return;
            }

            // Mismatched or cancelled new-password entries reach here with success false and show
            // the same incorrect-password message.
            if (success)
            {
                MessageBox.Show(InfoStrings.PasswordChanged);
            }
            else
            {
                MessageBox.Show(ErrorStrings.IncorrectPassword);
            }
        }
        /// <summary>
        /// Lets the user pick a Backbone22 variant, then replaces the selected item and its element
        /// with new ones at the same location.
        /// </summary>
        private void modificationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Element elem = SelectedElement;
            if (!(elem is Backbone22Element)) return;
            ChooseBackboneForm form = new ChooseBackboneForm();
            form.BB = (Backbone22Element)elem;
            if (form.ShowDialog() != DialogResult.OK) return;
            WorkspaceItem item = SelectedItem;
            Rensatix.Items.ElementItem ei = null;
            if (item is Rensatix.Items.ElementItem) {
                ei = (Rensatix.Items.ElementItem)item;
            }
            if (item == null) return;
            // The selection is cleared before the old item is removed, so Project.SelectedItem
            // does not point at it.
            SelectedControl = null;
            Point loc = item.Location;
            // Removing the item drops its control, and the old element is swapped for form.BB in
            // the project.
            Workspace.Items.Remove(item);
            Project.Elements.Remove(elem);
            Project.Elements.Add(form.BB);
            // The new item comes from the element factory and is cast to BackboneItem, then given
            // the old item's location before it is added.
            BackboneItem bi = (BackboneItem)ElementItem.CreateItem(form.BB);
            bi.Location = loc;
            Workspace.Items.Add(bi);

        }

        /// <summary>
        /// Only Switch2G6S116EElement selections proceed; the chooser receives the element's Ports
        /// collection, and Cancel returns at once.
        /// </summary>
        private void tsmi_SfpPort_Click(object sender, EventArgs e)
        {
            Element elem = SelectedElement;
            if (!(elem is Switch2G6S116EElement)) return;
            Switch2G6S116EElement element = (Switch2G6S116EElement)elem;
            ChooseSfpPortForm form = new ChooseSfpPortForm();
            form.Ports = element.Ports;
            if (form.ShowDialog() != DialogResult.OK) return;

        }

        /// <summary>
        /// Connects at master level without a login dialog, shows the syslog form modally, then
        /// disconnects; any failure disconnects with false and shows the syslog error.
        /// </summary>
        private void tsmi_DeviceSyslog_Click(object sender, EventArgs e) 
        {
            Element elem = SelectedElement;
            IxnerenElement dev = (IxnerenElement)elem;

            try
            {
                dev.MonitorConnectMaster();
                new DeviceSyslogForm()
                {
                    Dev = dev.MonitorDev
                }.ShowDialog();
                dev.MonitorDisconnect();
            }
            catch (Exception)
            {
                dev.MonitorDisconnect(false);
                MessageBox.Show(ErrorStrings.DeviceSyslog);
            }
        }
        #endregion
    }
}
