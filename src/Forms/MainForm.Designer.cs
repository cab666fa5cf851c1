namespace Rensatix.Forms
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.pageSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printWorkspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.printWorkspaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeProjectPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.profilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.actionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.selrovoDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.findDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.upgradeDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usbDevicesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.quickSetupDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.generateHtmlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.historyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer_Main = new System.Windows.Forms.SplitContainer();
			this.splitContainer_Left = new System.Windows.Forms.SplitContainer();
			this.groupBox_Project = new System.Windows.Forms.GroupBox();
			this.projectControl1 = new Rensatix.Controls.ProjectControl();
			this.groupBox_Event = new System.Windows.Forms.GroupBox();
			this.eventControl1 = new Rensatix.Controls.EventControl();
			this.splitContainer_Middle = new System.Windows.Forms.SplitContainer();
			this.groupBox_Workspace = new System.Windows.Forms.GroupBox();
			this.workspacesControl1 = new Rensatix.Controls.WorkspacesControl();
			this.splitContainer_Right = new System.Windows.Forms.SplitContainer();
			this.groupBox_Help = new System.Windows.Forms.GroupBox();
			this.helpControl1 = new Rensatix.Controls.HelpControl();
			this.groupBox_Detail = new System.Windows.Forms.GroupBox();
			this.detailControl1 = new Rensatix.Controls.DetailControl();
			this.statusStrip_Main = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel_Project = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel_Running = new System.Windows.Forms.ToolStripStatusLabel();
			this.tssl_RunCycle = new System.Windows.Forms.ToolStripStatusLabel();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.timer_Monitor = new System.Windows.Forms.Timer(this.components);
			this.backgroundWorker_Monitor = new System.ComponentModel.BackgroundWorker();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip_Main.SuspendLayout();
			this.splitContainer_Main.Panel1.SuspendLayout();
			this.splitContainer_Main.Panel2.SuspendLayout();
			this.splitContainer_Main.SuspendLayout();
			this.splitContainer_Left.Panel1.SuspendLayout();
			this.splitContainer_Left.Panel2.SuspendLayout();
			this.splitContainer_Left.SuspendLayout();
			this.groupBox_Project.SuspendLayout();
			this.groupBox_Event.SuspendLayout();
			this.splitContainer_Middle.Panel1.SuspendLayout();
			this.splitContainer_Middle.Panel2.SuspendLayout();
			this.splitContainer_Middle.SuspendLayout();
			this.groupBox_Workspace.SuspendLayout();
			this.splitContainer_Right.Panel1.SuspendLayout();
			this.splitContainer_Right.Panel2.SuspendLayout();
			this.splitContainer_Right.SuspendLayout();
			this.groupBox_Help.SuspendLayout();
			this.groupBox_Detail.SuspendLayout();
			this.statusStrip_Main.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip_Main
			// 
			this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem,
				this.projectToolStripMenuItem,
				this.toolsToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip_Main.Location = new System.Drawing.Point(0, 0);
			this.menuStrip_Main.Name = "menuStrip_Main";
			this.menuStrip_Main.Size = new System.Drawing.Size(558, 24);
			this.menuStrip_Main.TabIndex = 0;
			this.menuStrip_Main.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newProjectToolStripMenuItem,
				this.openProjectToolStripMenuItem,
				this.saveProjectToolStripMenuItem,
				this.saveAsToolStripMenuItem,
				this.toolStripMenuItem1,
				this.pageSetupToolStripMenuItem,
				this.printPreviewToolStripMenuItem,
				this.printToolStripMenuItem,
				this.exportDetailsToolStripMenuItem,
				this.toolStripMenuItem2,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
			this.fileToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.File;
			// 
			// newProjectToolStripMenuItem
			// 
			this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
			this.newProjectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.newProjectToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.NewProject;
			this.newProjectToolStripMenuItem.Click += new System.EventHandler(this.newProjectToolStripMenuItem_Click);
			// 
			// openProjectToolStripMenuItem
			// 
			this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
			this.openProjectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.openProjectToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.OpenProject;
			this.openProjectToolStripMenuItem.Click += new System.EventHandler(this.openProjectToolStripMenuItem_Click);
			// 
			// saveProjectToolStripMenuItem
			// 
			this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
			this.saveProjectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveProjectToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.SaveProject;
			this.saveProjectToolStripMenuItem.Click += new System.EventHandler(this.saveProjectToolStripMenuItem_Click);
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.saveAsToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.SaveProjectAs;
			this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(149, 6);
			// 
			// pageSetupToolStripMenuItem
			// 
			this.pageSetupToolStripMenuItem.Name = "pageSetupToolStripMenuItem";
			this.pageSetupToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.pageSetupToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.PageSetup;
			this.pageSetupToolStripMenuItem.Click += new System.EventHandler(this.pageSetupToolStripMenuItem_Click);
			// 
			// printPreviewToolStripMenuItem
			// 
			this.printPreviewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.printWorkspaceToolStripMenuItem});
			this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
			this.printPreviewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.printPreviewToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.PrintPreview;
			// 
			// printWorkspaceToolStripMenuItem
			// 
			this.printWorkspaceToolStripMenuItem.Name = "printWorkspaceToolStripMenuItem";
			this.printWorkspaceToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
			this.printWorkspaceToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.PrintWorkspace;
			this.printWorkspaceToolStripMenuItem.Click += new System.EventHandler(this.printWorkspaceToolStripMenuItem_Click);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.printWorkspaceToolStripMenuItem1});
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.printToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Print;
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// exportDetailsToolStripMenuItem
			// 
			this.exportDetailsToolStripMenuItem.Name = "exportDetailsToolStripMenuItem";
			this.exportDetailsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exportDetailsToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.ExportDetails;
			this.exportDetailsToolStripMenuItem.Click += new System.EventHandler(this.exportDetailsToolStripMenuItem_Click);
			// 
			// printWorkspaceToolStripMenuItem1
			// 
			this.printWorkspaceToolStripMenuItem1.Name = "printWorkspaceToolStripMenuItem1";
			this.printWorkspaceToolStripMenuItem1.Size = new System.Drawing.Size(132, 22);
			this.printWorkspaceToolStripMenuItem1.Text = Rensatix.Resources.MenuStrings.PrintWorkspace;
			this.printWorkspaceToolStripMenuItem1.Click += new System.EventHandler(this.printWorkspaceToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.exitToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Exit;
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.copyToolStripMenuItem,
				this.pasteToolStripMenuItem,
				this.cutToolStripMenuItem});
			this.editToolStripMenuItem.Enabled = false;
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
			this.editToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Edit;
			this.editToolStripMenuItem.Visible = false;
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.copyToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Copy;
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.pasteToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Paste;
			// 
			// cutToolStripMenuItem
			// 
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
			this.cutToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Cut;
			// 
			// projectToolStripMenuItem
			// 
			this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.propertiesToolStripMenuItem,
				this.changeProjectPasswordToolStripMenuItem,
				this.profilesToolStripMenuItem,
				this.actionsToolStripMenuItem,
				this.toolStripMenuItem3,
				this.selrovoDevicesToolStripMenuItem,
				this.toolStripMenuItem4,
				this.toolStripMenuItem5,
				this.findDevicesToolStripMenuItem});
			this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
			this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
			this.projectToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Project;
			this.projectToolStripMenuItem.Click += new System.EventHandler(this.projectToolStripMenuItem_Click);
			// 
			// propertiesToolStripMenuItem
			// 
			this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
			this.propertiesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.propertiesToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Properties;
			this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
			// 
			// changeProjectPasswordToolStripMenuItem
			// 
			this.changeProjectPasswordToolStripMenuItem.Name = "changeProjectPasswordToolStripMenuItem";
			this.changeProjectPasswordToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.changeProjectPasswordToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.ChangeMasterPassword;
			this.changeProjectPasswordToolStripMenuItem.Click += new System.EventHandler(this.changeProjectPasswordToolStripMenuItem_Click);
			// 
			// profilesToolStripMenuItem
			// 
			this.profilesToolStripMenuItem.Name = "profilesToolStripMenuItem";
			this.profilesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.profilesToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Profiles;
			this.profilesToolStripMenuItem.Click += new System.EventHandler(this.profilesToolStripMenuItem_Click);
			// 
			// actionsToolStripMenuItem
			// 
			this.actionsToolStripMenuItem.Name = "actionsToolStripMenuItem";
			this.actionsToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.actionsToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Actions;
			this.actionsToolStripMenuItem.Click += new System.EventHandler(this.actionsToolStripMenuItem_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(167, 6);
			// 
			// selrovoDevicesToolStripMenuItem
			// 
			this.selrovoDevicesToolStripMenuItem.Name = "selrovoDevicesToolStripMenuItem";
			this.selrovoDevicesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.selrovoDevicesToolStripMenuItem.Text = "SelrovoDevices";
			this.selrovoDevicesToolStripMenuItem.Click += new System.EventHandler(this.selrovoDevicesToolStripMenuItem_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 6);
			// 
			// findDevicesToolStripMenuItem
			// 
			this.findDevicesToolStripMenuItem.Name = "findDevicesToolStripMenuItem";
			this.findDevicesToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
			this.findDevicesToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.FindDevices;
			this.findDevicesToolStripMenuItem.Click += new System.EventHandler(this.findDevicesToolStripMenuItem_Click);
			// 
			// toolsToolStripMenuItem
			// 
			this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.optionsToolStripMenuItem,
				this.upgradeDevicesToolStripMenuItem,
				this.usbDevicesToolStripMenuItem,
				this.quickSetupDeviceToolStripMenuItem,
				this.testToolStripMenuItem});
			this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
			this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
			this.toolsToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Tools;
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.optionsToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Options;
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
			// 
			// upgradeDevicesToolStripMenuItem
			// 
			this.upgradeDevicesToolStripMenuItem.Name = "upgradeDevicesToolStripMenuItem";
			this.upgradeDevicesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.upgradeDevicesToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.UpgradeDevices;
			this.upgradeDevicesToolStripMenuItem.Click += new System.EventHandler(this.upgradeDevicesToolStripMenuItem_Click);
			// 
			// usbDevicesToolStripMenuItem
			// 
			this.usbDevicesToolStripMenuItem.Name = "usbDevicesToolStripMenuItem";
			this.usbDevicesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.usbDevicesToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.UsbDevice;
			this.usbDevicesToolStripMenuItem.Click += new System.EventHandler(this.usbDevicesToolStripMenuItem_Click);
			// 
			// quickSetupDeviceToolStripMenuItem
			// 
			this.quickSetupDeviceToolStripMenuItem.Name = "quickSetupDeviceToolStripMenuItem";
			this.quickSetupDeviceToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.quickSetupDeviceToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.QuickDeviceSettings;
			this.quickSetupDeviceToolStripMenuItem.Click += new System.EventHandler(this.quickSetupDeviceToolStripMenuItem_Click);
			// 
			// testToolStripMenuItem
			// 
			this.testToolStripMenuItem.Name = "testToolStripMenuItem";
			this.testToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
			this.testToolStripMenuItem.Text = "Test";
			this.testToolStripMenuItem.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.aboutToolStripMenuItem,
				this.generateHtmlToolStripMenuItem,
				this.historyToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
			this.helpToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.Help;
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.aboutToolStripMenuItem.Text = Rensatix.Resources.MenuStrings.About;
			this.aboutToolStripMenuItem.Visible = false;
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// generateHtmlToolStripMenuItem
			// 
			this.generateHtmlToolStripMenuItem.Name = "generateHtmlToolStripMenuItem";
			this.generateHtmlToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.generateHtmlToolStripMenuItem.Text = "GenerateHtml";
			this.generateHtmlToolStripMenuItem.Visible = false;
			this.generateHtmlToolStripMenuItem.Click += new System.EventHandler(this.generateHtmlToolStripMenuItem_Click);
			// 
			// historyToolStripMenuItem
			// 
			this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
			this.historyToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
			this.historyToolStripMenuItem.Text = "History";
			this.historyToolStripMenuItem.Click += new System.EventHandler(this.historyToolStripMenuItem_Click);
			// 
			// splitContainer_Main
			// 
			this.splitContainer_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer_Main.Location = new System.Drawing.Point(0, 24);
			this.splitContainer_Main.Name = "splitContainer_Main";
			this.splitContainer_Main.Panel1.Controls.Add(this.splitContainer_Left);
			this.splitContainer_Main.Panel2.Controls.Add(this.splitContainer_Middle);
			this.splitContainer_Main.Size = new System.Drawing.Size(558, 333);
			this.splitContainer_Main.SplitterDistance = 131;
			this.splitContainer_Main.TabIndex = 1;
			// 
			// splitContainer_Left
			// 
			this.splitContainer_Left.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_Left.Location = new System.Drawing.Point(0, 0);
			this.splitContainer_Left.Name = "splitContainer_Left";
			this.splitContainer_Left.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer_Left.Panel1.Controls.Add(this.groupBox_Project);
			this.splitContainer_Left.Panel2.Controls.Add(this.groupBox_Event);
			this.splitContainer_Left.Size = new System.Drawing.Size(131, 333);
			this.splitContainer_Left.SplitterDistance = 196;
			this.splitContainer_Left.TabIndex = 0;
			// 
			// groupBox_Project
			// 
			this.groupBox_Project.Controls.Add(this.projectControl1);
			this.groupBox_Project.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Project.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Project.Name = "groupBox_Project";
			this.groupBox_Project.Size = new System.Drawing.Size(131, 196);
			this.groupBox_Project.TabIndex = 0;
			this.groupBox_Project.TabStop = false;
			this.groupBox_Project.Text = "Project";
			// 
			// projectControl1
			// 
			this.projectControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.projectControl1.Location = new System.Drawing.Point(3, 16);
			this.projectControl1.Name = "projectControl1";
			this.projectControl1.Project = null;
			this.projectControl1.Size = new System.Drawing.Size(125, 177);
			this.projectControl1.TabIndex = 0;
			// 
			// groupBox_Event
			// 
			this.groupBox_Event.Controls.Add(this.eventControl1);
			this.groupBox_Event.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Event.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Event.Name = "groupBox_Event";
			this.groupBox_Event.Size = new System.Drawing.Size(131, 133);
			this.groupBox_Event.TabIndex = 0;
			this.groupBox_Event.TabStop = false;
			this.groupBox_Event.Text = "Event";
			// 
			// eventControl1
			// 
			this.eventControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eventControl1.Location = new System.Drawing.Point(3, 16);
			this.eventControl1.Name = "eventControl1";
			this.eventControl1.Project = null;
			this.eventControl1.Size = new System.Drawing.Size(125, 114);
			this.eventControl1.TabIndex = 0;
			// 
			// splitContainer_Middle
			// 
			this.splitContainer_Middle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_Middle.Location = new System.Drawing.Point(0, 0);
			this.splitContainer_Middle.Name = "splitContainer_Middle";
			this.splitContainer_Middle.Panel1.Controls.Add(this.groupBox_Workspace);
			this.splitContainer_Middle.Panel2.Controls.Add(this.splitContainer_Right);
			this.splitContainer_Middle.Size = new System.Drawing.Size(423, 333);
			this.splitContainer_Middle.SplitterDistance = 258;
			this.splitContainer_Middle.TabIndex = 0;
			// 
			// groupBox_Workspace
			// 
			this.groupBox_Workspace.Controls.Add(this.workspacesControl1);
			this.groupBox_Workspace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Workspace.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Workspace.Name = "groupBox_Workspace";
			this.groupBox_Workspace.Size = new System.Drawing.Size(258, 333);
			this.groupBox_Workspace.TabIndex = 0;
			this.groupBox_Workspace.TabStop = false;
			this.groupBox_Workspace.Text = "Workspace";
			// 
			// workspacesControl1
			// 
			this.workspacesControl1.ActiveWorkspaceControl = null;
			this.workspacesControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.workspacesControl1.Location = new System.Drawing.Point(3, 16);
			this.workspacesControl1.Mode = Rensatix.Controls.WorkspaceMode.Move;
			this.workspacesControl1.Name = "workspacesControl1";
			this.workspacesControl1.Project = null;
			this.workspacesControl1.Size = new System.Drawing.Size(252, 314);
			this.workspacesControl1.TabIndex = 0;
			this.workspacesControl1.Zoom = 100;
			// 
			// splitContainer_Right
			// 
			this.splitContainer_Right.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer_Right.Location = new System.Drawing.Point(0, 0);
			this.splitContainer_Right.Name = "splitContainer_Right";
			this.splitContainer_Right.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer_Right.Panel1.Controls.Add(this.groupBox_Help);
			this.splitContainer_Right.Panel2.Controls.Add(this.groupBox_Detail);
			this.splitContainer_Right.Size = new System.Drawing.Size(161, 333);
			this.splitContainer_Right.SplitterDistance = 137;
			this.splitContainer_Right.TabIndex = 0;
			// 
			// groupBox_Help
			// 
			this.groupBox_Help.Controls.Add(this.helpControl1);
			this.groupBox_Help.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Help.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Help.Name = "groupBox_Help";
			this.groupBox_Help.Size = new System.Drawing.Size(161, 137);
			this.groupBox_Help.TabIndex = 0;
			this.groupBox_Help.TabStop = false;
			this.groupBox_Help.Text = "Help";
			// 
			// helpControl1
			// 
			this.helpControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpControl1.Location = new System.Drawing.Point(3, 16);
			this.helpControl1.Name = "helpControl1";
			this.helpControl1.Project = null;
			this.helpControl1.Size = new System.Drawing.Size(155, 118);
			this.helpControl1.TabIndex = 0;
			// 
			// groupBox_Detail
			// 
			this.groupBox_Detail.Controls.Add(this.detailControl1);
			this.groupBox_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox_Detail.Location = new System.Drawing.Point(0, 0);
			this.groupBox_Detail.Name = "groupBox_Detail";
			this.groupBox_Detail.Size = new System.Drawing.Size(161, 192);
			this.groupBox_Detail.TabIndex = 0;
			this.groupBox_Detail.TabStop = false;
			this.groupBox_Detail.Text = "Detail";
			this.groupBox_Detail.Enter += new System.EventHandler(this.groupBox_Detail_Enter);
			// 
			// detailControl1
			// 
			this.detailControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.detailControl1.Location = new System.Drawing.Point(3, 16);
			this.detailControl1.Name = "detailControl1";
			this.detailControl1.Project = null;
			this.detailControl1.Size = new System.Drawing.Size(155, 173);
			this.detailControl1.TabIndex = 0;
			// 
			// statusStrip_Main
			// 
			this.statusStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel_Project,
				this.toolStripStatusLabel_Running,
				this.tssl_RunCycle});
			this.statusStrip_Main.Location = new System.Drawing.Point(0, 360);
			this.statusStrip_Main.Name = "statusStrip_Main";
			this.statusStrip_Main.Size = new System.Drawing.Size(558, 22);
			this.statusStrip_Main.TabIndex = 2;
			this.statusStrip_Main.Text = "statusStrip1";
			// 
			// toolStripStatusLabel_Project
			// 
			this.toolStripStatusLabel_Project.Name = "toolStripStatusLabel_Project";
			this.toolStripStatusLabel_Project.Size = new System.Drawing.Size(154, 17);
			this.toolStripStatusLabel_Project.Text = "toolStripStatusLabel_Project";
			// 
			// toolStripStatusLabel_Running
			// 
			this.toolStripStatusLabel_Running.Name = "toolStripStatusLabel_Running";
			this.toolStripStatusLabel_Running.Size = new System.Drawing.Size(162, 17);
			this.toolStripStatusLabel_Running.Text = "toolStripStatusLabel_Running";
			// 
			// tssl_RunCycle
			// 
			this.tssl_RunCycle.Name = "tssl_RunCycle";
			this.tssl_RunCycle.Size = new System.Drawing.Size(79, 17);
			this.tssl_RunCycle.Text = "tssl_RunCycle";
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.DefaultExt = "sml";
			this.saveFileDialog1.FileName = "rensatix.sml";
			this.saveFileDialog1.Filter = "Rensatix|*.sml";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.DefaultExt = "sml";
			this.openFileDialog1.FileName = "rensatix.sml";
			this.openFileDialog1.Filter = "Rensatix|*.sml";
			// 
			// timer_Monitor
			// 
			this.timer_Monitor.Interval = 1000;
			this.timer_Monitor.Tick += new System.EventHandler(this.timer_Monitor_Tick);
			// 
			// backgroundWorker_Monitor
			// 
			this.backgroundWorker_Monitor.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Monitor_DoWork);
			this.backgroundWorker_Monitor.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Monitor_RunWorkerCompleted);
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			// 
			// printDialog1
			// 
			this.printDialog1.UseEXDialog = true;
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(170, 22);
			this.toolStripMenuItem5.Text = "Discover topology";
			this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(558, 382);
			this.Controls.Add(this.statusStrip_Main);
			this.Controls.Add(this.splitContainer_Main);
			this.Controls.Add(this.menuStrip_Main);
			this.MainMenuStrip = this.menuStrip_Main;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.menuStrip_Main.ResumeLayout(false);
			this.menuStrip_Main.PerformLayout();
			this.splitContainer_Main.Panel1.ResumeLayout(false);
			this.splitContainer_Main.Panel2.ResumeLayout(false);
			this.splitContainer_Main.ResumeLayout(false);
			this.splitContainer_Left.Panel1.ResumeLayout(false);
			this.splitContainer_Left.Panel2.ResumeLayout(false);
			this.splitContainer_Left.ResumeLayout(false);
			this.groupBox_Project.ResumeLayout(false);
			this.groupBox_Event.ResumeLayout(false);
			this.splitContainer_Middle.Panel1.ResumeLayout(false);
			this.splitContainer_Middle.Panel2.ResumeLayout(false);
			this.splitContainer_Middle.ResumeLayout(false);
			this.groupBox_Workspace.ResumeLayout(false);
			this.splitContainer_Right.Panel1.ResumeLayout(false);
			this.splitContainer_Right.Panel2.ResumeLayout(false);
			this.splitContainer_Right.ResumeLayout(false);
			this.groupBox_Help.ResumeLayout(false);
			this.groupBox_Detail.ResumeLayout(false);
			this.statusStrip_Main.ResumeLayout(false);
			this.statusStrip_Main.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.MenuStrip menuStrip_Main;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer_Main;
		private System.Windows.Forms.SplitContainer splitContainer_Left;
		private System.Windows.Forms.GroupBox groupBox_Project;
		private System.Windows.Forms.GroupBox groupBox_Event;
		private System.Windows.Forms.SplitContainer splitContainer_Middle;
		private System.Windows.Forms.GroupBox groupBox_Workspace;
		private System.Windows.Forms.SplitContainer splitContainer_Right;
		private System.Windows.Forms.GroupBox groupBox_Help;
		private System.Windows.Forms.GroupBox groupBox_Detail;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
		private Rensatix.Controls.ProjectControl projectControl1;
		private System.Windows.Forms.StatusStrip statusStrip_Main;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Project;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem newProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem changeProjectPasswordToolStripMenuItem;
		private Rensatix.Controls.HelpControl helpControl1;
		private Rensatix.Controls.EventControl eventControl1;
		private Rensatix.Controls.DetailControl detailControl1;
		private Rensatix.Controls.WorkspacesControl workspacesControl1;
		private System.Windows.Forms.ToolStripMenuItem openProjectToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveProjectToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.ToolStripMenuItem findDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Running;
		private System.Windows.Forms.Timer timer_Monitor;
		private System.ComponentModel.BackgroundWorker backgroundWorker_Monitor;
		private System.Windows.Forms.ToolStripMenuItem profilesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem actionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem upgradeDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem usbDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel tssl_RunCycle;
		private System.Windows.Forms.ToolStripMenuItem pageSetupToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printWorkspaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportDetailsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.ToolStripMenuItem generateHtmlToolStripMenuItem;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quickSetupDeviceToolStripMenuItem;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.ToolStripMenuItem printWorkspaceToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem selrovoDevicesToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
	}
}
