namespace Rensatix.Controls
{
    partial class ProjectControl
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
            this.tabControl_Project = new System.Windows.Forms.TabControl();
            this.tabPage_Add = new System.Windows.Forms.TabPage();
            this.treeView_AddElement = new System.Windows.Forms.TreeView();
            this.tabPage_Elements = new System.Windows.Forms.TabPage();
            this.treeView_Elements = new System.Windows.Forms.TreeView();
            this.tabPage_Workspaces = new System.Windows.Forms.TabPage();
            this.listBox_Workspaces = new System.Windows.Forms.ListBox();
            this.tabControl_Project.SuspendLayout();
            this.tabPage_Add.SuspendLayout();
            this.tabPage_Elements.SuspendLayout();
            this.tabPage_Workspaces.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl_Project
            // 
            this.tabControl_Project.Controls.Add(this.tabPage_Add);
            this.tabControl_Project.Controls.Add(this.tabPage_Elements);
            this.tabControl_Project.Controls.Add(this.tabPage_Workspaces);
            this.tabControl_Project.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_Project.Location = new System.Drawing.Point(0, 0);
            this.tabControl_Project.Name = "tabControl_Project";
            this.tabControl_Project.SelectedIndex = 0;
            this.tabControl_Project.Size = new System.Drawing.Size(246, 202);
            this.tabControl_Project.TabIndex = 0;
            // 
            // tabPage_Add
            // 
            this.tabPage_Add.Controls.Add(this.treeView_AddElement);
            this.tabPage_Add.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Add.Name = "tabPage_Add";
            this.tabPage_Add.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Add.Size = new System.Drawing.Size(238, 176);
            this.tabPage_Add.TabIndex = 0;
            this.tabPage_Add.Text = "AddElement";
            this.tabPage_Add.UseVisualStyleBackColor = true;
            this.tabPage_Add.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // treeView_AddElement
            // 
            this.treeView_AddElement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_AddElement.Location = new System.Drawing.Point(3, 3);
            this.treeView_AddElement.Name = "treeView_AddElement";
            this.treeView_AddElement.Size = new System.Drawing.Size(232, 170);
            this.treeView_AddElement.TabIndex = 0;
            this.treeView_AddElement.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_AddElement_DragDrop);
            this.treeView_AddElement.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_AddElement_ItemDrag);
            // 
            // tabPage_Elements
            // 
            this.tabPage_Elements.Controls.Add(this.treeView_Elements);
            this.tabPage_Elements.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Elements.Name = "tabPage_Elements";
            this.tabPage_Elements.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Elements.Size = new System.Drawing.Size(238, 176);
            this.tabPage_Elements.TabIndex = 1;
            this.tabPage_Elements.Text = "ProjectElements";
            this.tabPage_Elements.UseVisualStyleBackColor = true;
            // 
            // treeView_Elements
            // 
            this.treeView_Elements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Elements.Location = new System.Drawing.Point(3, 3);
            this.treeView_Elements.Name = "treeView_Elements";
            this.treeView_Elements.Size = new System.Drawing.Size(232, 170);
            this.treeView_Elements.TabIndex = 1;
            this.treeView_Elements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Elements_AfterSelect);
            this.treeView_Elements.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView_Elements_ItemDrag);
            // 
            // tabPage_Workspaces
            // 
            this.tabPage_Workspaces.Controls.Add(this.listBox_Workspaces);
            this.tabPage_Workspaces.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Workspaces.Name = "tabPage_Workspaces";
            this.tabPage_Workspaces.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Workspaces.Size = new System.Drawing.Size(238, 176);
            this.tabPage_Workspaces.TabIndex = 2;
            this.tabPage_Workspaces.Text = "ProjectWorkspaces";
            this.tabPage_Workspaces.UseVisualStyleBackColor = true;
            // 
            // listBox_Workspaces
            // 
            this.listBox_Workspaces.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_Workspaces.FormattingEnabled = true;
            this.listBox_Workspaces.Location = new System.Drawing.Point(3, 3);
            this.listBox_Workspaces.Name = "listBox_Workspaces";
            this.listBox_Workspaces.Size = new System.Drawing.Size(232, 160);
            this.listBox_Workspaces.TabIndex = 1;
            this.listBox_Workspaces.DoubleClick += new System.EventHandler(this.listBox_Workspaces_DoubleClick);
            // 
            // ProjectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl_Project);
            this.Name = "ProjectControl";
            this.Size = new System.Drawing.Size(246, 202);
            this.tabControl_Project.ResumeLayout(false);
            this.tabPage_Add.ResumeLayout(false);
            this.tabPage_Elements.ResumeLayout(false);
            this.tabPage_Workspaces.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl_Project;
        private System.Windows.Forms.TabPage tabPage_Add;
        private System.Windows.Forms.TabPage tabPage_Elements;
        private System.Windows.Forms.TabPage tabPage_Workspaces;
        private System.Windows.Forms.TreeView treeView_AddElement;
        private System.Windows.Forms.ListBox listBox_Workspaces;
        private System.Windows.Forms.TreeView treeView_Elements;
    }
}
