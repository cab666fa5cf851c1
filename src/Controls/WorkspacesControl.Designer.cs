namespace Rensatix.Controls
{
    partial class WorkspacesControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspacesControl));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_ZoomMinus = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel_Zoom = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton_ZoomPlus = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ModeMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ModeWire = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_Run = new System.Windows.Forms.ToolStripButton();
            this.tabControl_Workspaces = new System.Windows.Forms.TabControl();
            this.contextMenuStrip_Workspaces = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addWorkspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWorkspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeWorkspaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip_Workspaces.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_ZoomMinus,
            this.toolStripLabel_Zoom,
            this.toolStripButton_ZoomPlus,
            this.toolStripButton_ModeMove,
            this.toolStripButton_ModeWire,
            this.toolStripButton_Run});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(209, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            this.toolStrip1.MouseHover += new System.EventHandler(this.toolStrip1_MouseHover);
            // 
            // toolStripButton_ZoomMinus
            // 
            this.toolStripButton_ZoomMinus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ZoomMinus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ZoomMinus.Image")));
            this.toolStripButton_ZoomMinus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ZoomMinus.Name = "toolStripButton_ZoomMinus";
            this.toolStripButton_ZoomMinus.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ZoomMinus.Text = "Z-";
            this.toolStripButton_ZoomMinus.Click += new System.EventHandler(this.toolStripButton_ZoomMinus_Click);
            // 
            // toolStripLabel_Zoom
            // 
            this.toolStripLabel_Zoom.Name = "toolStripLabel_Zoom";
            this.toolStripLabel_Zoom.Size = new System.Drawing.Size(36, 22);
            this.toolStripLabel_Zoom.Text = "100%";
            // 
            // toolStripButton_ZoomPlus
            // 
            this.toolStripButton_ZoomPlus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ZoomPlus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ZoomPlus.Image")));
            this.toolStripButton_ZoomPlus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ZoomPlus.Name = "toolStripButton_ZoomPlus";
            this.toolStripButton_ZoomPlus.Size = new System.Drawing.Size(25, 22);
            this.toolStripButton_ZoomPlus.Text = "Z+";
            this.toolStripButton_ZoomPlus.Click += new System.EventHandler(this.toolStripButton_ZoomPlus_Click);
            // 
            // toolStripButton_ModeMove
            // 
            this.toolStripButton_ModeMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ModeMove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ModeMove.Image")));
            this.toolStripButton_ModeMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ModeMove.Name = "toolStripButton_ModeMove";
            this.toolStripButton_ModeMove.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ModeMove.Text = "M";
            this.toolStripButton_ModeMove.Click += new System.EventHandler(this.toolStripButton_ModeMove_Click);
            // 
            // toolStripButton_ModeWire
            // 
            this.toolStripButton_ModeWire.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_ModeWire.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ModeWire.Image")));
            this.toolStripButton_ModeWire.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ModeWire.Name = "toolStripButton_ModeWire";
            this.toolStripButton_ModeWire.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_ModeWire.Text = "W";
            this.toolStripButton_ModeWire.Click += new System.EventHandler(this.toolStripButton_ModeWire_Click);
            // 
            // toolStripButton_Run
            // 
            this.toolStripButton_Run.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton_Run.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Run.Image")));
            this.toolStripButton_Run.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Run.Name = "toolStripButton_Run";
            this.toolStripButton_Run.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton_Run.Text = "R";
            this.toolStripButton_Run.Click += new System.EventHandler(this.toolStripButton_Run_Click);
            // 
            // tabControl_Workspaces
            // 
            this.tabControl_Workspaces.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl_Workspaces.ContextMenuStrip = this.contextMenuStrip_Workspaces;
            this.tabControl_Workspaces.Location = new System.Drawing.Point(4, 29);
            this.tabControl_Workspaces.Name = "tabControl_Workspaces";
            this.tabControl_Workspaces.SelectedIndex = 0;
            this.tabControl_Workspaces.Size = new System.Drawing.Size(202, 181);
            this.tabControl_Workspaces.TabIndex = 1;
            this.tabControl_Workspaces.SelectedIndexChanged += new System.EventHandler(this.tabControl_Workspaces_SelectedIndexChanged_1);
            this.tabControl_Workspaces.ControlRemoved += new System.Windows.Forms.ControlEventHandler(this.tabControl_Workspaces_ControlRemoved);
            // 
            // contextMenuStrip_Workspaces
            // 
            this.contextMenuStrip_Workspaces.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addWorkspaceToolStripMenuItem,
            this.openWorkspaceToolStripMenuItem,
            this.closeWorkspaceToolStripMenuItem});
            this.contextMenuStrip_Workspaces.Name = "contextMenuStrip_Workspaces";
            this.contextMenuStrip_Workspaces.Size = new System.Drawing.Size(165, 70);
            this.contextMenuStrip_Workspaces.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Workspaces_Opening);
            // 
            // addWorkspaceToolStripMenuItem
            // 
            this.addWorkspaceToolStripMenuItem.Name = "addWorkspaceToolStripMenuItem";
            this.addWorkspaceToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.addWorkspaceToolStripMenuItem.Text = "AddWorkspace";
            this.addWorkspaceToolStripMenuItem.Click += new System.EventHandler(this.addWorkspaceToolStripMenuItem_Click);
            // 
            // openWorkspaceToolStripMenuItem
            // 
            this.openWorkspaceToolStripMenuItem.Name = "openWorkspaceToolStripMenuItem";
            this.openWorkspaceToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.openWorkspaceToolStripMenuItem.Text = "OpenWorkspace";
            this.openWorkspaceToolStripMenuItem.Click += new System.EventHandler(this.openWorkspaceToolStripMenuItem_Click);
            // 
            // closeWorkspaceToolStripMenuItem
            // 
            this.closeWorkspaceToolStripMenuItem.Name = "closeWorkspaceToolStripMenuItem";
            this.closeWorkspaceToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.closeWorkspaceToolStripMenuItem.Text = "CloseWorkspace";
            this.closeWorkspaceToolStripMenuItem.Click += new System.EventHandler(this.closeWorkspaceToolStripMenuItem_Click);
            // 
            // WorkspacesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.contextMenuStrip_Workspaces;
            this.Controls.Add(this.tabControl_Workspaces);
            this.Controls.Add(this.toolStrip1);
            this.Name = "WorkspacesControl";
            this.Size = new System.Drawing.Size(209, 213);
            this.Load += new System.EventHandler(this.WorkspacesControl_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip_Workspaces.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tabControl_Workspaces;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomMinus;
        private System.Windows.Forms.ToolStripButton toolStripButton_ZoomPlus;
        private System.Windows.Forms.ToolStripLabel toolStripLabel_Zoom;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Workspaces;
        private System.Windows.Forms.ToolStripMenuItem addWorkspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeWorkspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openWorkspaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton_ModeMove;
        private System.Windows.Forms.ToolStripButton toolStripButton_ModeWire;
        private System.Windows.Forms.ToolStripButton toolStripButton_Run;
    }
}
