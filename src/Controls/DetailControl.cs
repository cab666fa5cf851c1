/*
 * Shows the project's current selection in three tabs: a front panel built for the selected
 * element, a property grid for the selected element and a property grid for the selected workspace
 * item. ProjectInstall hooks the project's PropertyChanged and the tab control's
 * SelectedIndexChanged, and ProjectUninstall unhooks both. Every project property change re-runs
 * one handler, which locks the grids while the project runs and rebuilds the front panel.
 * Switching tabs sends a help request that names the tab control and the newly selected page.
 */
using Rensatix.Panels;
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Rensatix.Settings;
using Rensatix.Attributes;
using Rensatix.Help;

namespace Rensatix.Controls
{
	/// <summary>
	/// Composite control made of a single docked tab control, whose three pages are built by the
	/// designer code.
	/// </summary>
	public class DetailControl : ProjectUserControl
	{
		private TabControl tabControl_Detail;
		public TabPage tabPage_Front;
		private TabPage tabPage_Prop;
		private TabPage tabPage_Workspace;

		public PropertyGrid propertyGrid_Element;
		public PropertyGrid propertyGrid_Workspace;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DetailControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		protected override void ProjectInstall(Settings.Project p)
		{
            // A null project leaves the control unwired, so no handlers are attached.
            if (p == null) return; 

			p.PropertyChanged += _project_PropertyChanged;
			// Runs the handler once right away, with null event args, so the grids and front panel
			// match the project before any change is raised.
			_project_PropertyChanged(this, null);

            this.tabControl_Detail.SelectedIndexChanged += new EventHandler(tabControl_Detail_SelectedIndexChanged);
		}

        void tabControl_Detail_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is TabControl)
            {
                TabControl tSender = (TabControl)sender;

                // Hilfe-Anforderung absetzen
                TabPageSelectedReq r = new TabPageSelectedReq(tSender.Name, tSender.SelectedTab.Name);
                // The request carries the Name of the tab control and the Name of the selected
                // page, e.g. "tabControl_Detail" and "tabPage_Prop".
                this.Project.CallHelpRequest(r);
            }

        }

		protected override void ProjectUninstall(Settings.Project p)
		{
            if (p == null) return; 

			p.PropertyChanged -= _project_PropertyChanged;
            // A freshly built delegate still removes the earlier one, because delegates with the
            // same target and method compare equal.
            this.tabControl_Detail.SelectedIndexChanged -= new EventHandler(tabControl_Detail_SelectedIndexChanged);
		}

		void _project_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// While the project runs, both grids are disabled so the selected objects can't be
			// edited through them.
			if (Project.Running)
			{
				propertyGrid_Element.Enabled = false;
				propertyGrid_Workspace.Enabled = false;
			}
			else
			{
				propertyGrid_Element.Enabled = true;
				propertyGrid_Workspace.Enabled = true;
			}

			propertyGrid_Element.SelectedObject = Project.SelectedElement;
			propertyGrid_Workspace.SelectedObject = Project.SelectedItem;

			while (tabPage_Front.Controls.Count > 0) tabPage_Front.Controls[0].Dispose();
			// Each Dispose above detaches the control from the page, which is what ends the loop,
			// so this Clear finds the collection already empty.
			tabPage_Front.Controls.Clear();
			if (Project.SelectedElement != null)
			{
				// A new panel is built on every property change, not only on selection changes, so
				// the previous panel's state is not kept.
				PanelControl userCtrl = PanelControl.NewControl(Project, Project.SelectedElement);

				tabPage_Front.Controls.Add(userCtrl);
			}
		}

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the designer container is released here; the front panel and grids are disposed
			// as child controls by base.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl_Detail = new System.Windows.Forms.TabControl();
			this.tabPage_Front = new System.Windows.Forms.TabPage();
			this.tabPage_Prop = new System.Windows.Forms.TabPage();
			this.propertyGrid_Element = new System.Windows.Forms.PropertyGrid();
			this.tabPage_Workspace = new System.Windows.Forms.TabPage();
			this.propertyGrid_Workspace = new System.Windows.Forms.PropertyGrid();
			this.tabControl_Detail.SuspendLayout();
			this.tabPage_Prop.SuspendLayout();
			this.tabPage_Workspace.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl_Detail
			// 
			this.tabControl_Detail.Controls.Add(this.tabPage_Front);
			this.tabControl_Detail.Controls.Add(this.tabPage_Prop);
			this.tabControl_Detail.Controls.Add(this.tabPage_Workspace);
			this.tabControl_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl_Detail.Location = new System.Drawing.Point(0, 0);
			this.tabControl_Detail.Name = "tabControl_Detail";
			this.tabControl_Detail.SelectedIndex = 0;
			this.tabControl_Detail.Size = new System.Drawing.Size(214, 203);
			this.tabControl_Detail.TabIndex = 0;
			// 
			// tabPage_Front
			// 
			this.tabPage_Front.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Front.Name = "tabPage_Front";
			this.tabPage_Front.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Front.Size = new System.Drawing.Size(206, 177);
			this.tabPage_Front.TabIndex = 0;
			this.tabPage_Front.Text = "FrontPanel";
			this.tabPage_Front.UseVisualStyleBackColor = true;
			// 
			// tabPage_Prop
			// 
			this.tabPage_Prop.Controls.Add(this.propertyGrid_Element);
			this.tabPage_Prop.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Prop.Name = "tabPage_Prop";
			this.tabPage_Prop.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Prop.Size = new System.Drawing.Size(206, 177);
			this.tabPage_Prop.TabIndex = 1;
			this.tabPage_Prop.Text = "Properties";
			this.tabPage_Prop.UseVisualStyleBackColor = true;
			// 
			// propertyGrid_Element
			// 
			this.propertyGrid_Element.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid_Element.Location = new System.Drawing.Point(3, 3);
			this.propertyGrid_Element.Name = "propertyGrid_Element";
			this.propertyGrid_Element.Size = new System.Drawing.Size(200, 171);
			this.propertyGrid_Element.TabIndex = 0;
			// 
			// tabPage_Workspace
			// 
			this.tabPage_Workspace.Controls.Add(this.propertyGrid_Workspace);
			this.tabPage_Workspace.Location = new System.Drawing.Point(4, 22);
			this.tabPage_Workspace.Name = "tabPage_Workspace";
			this.tabPage_Workspace.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage_Workspace.Size = new System.Drawing.Size(206, 177);
			this.tabPage_Workspace.TabIndex = 2;
			this.tabPage_Workspace.Text = "Workspace";
			this.tabPage_Workspace.UseVisualStyleBackColor = true;
			// 
			// propertyGrid_Workspace
			// 
			this.propertyGrid_Workspace.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid_Workspace.Location = new System.Drawing.Point(3, 3);
			this.propertyGrid_Workspace.Name = "propertyGrid_Workspace";
			this.propertyGrid_Workspace.Size = new System.Drawing.Size(200, 171);
			this.propertyGrid_Workspace.TabIndex = 1;
			// 
			// DetailControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl_Detail);
			this.Name = "DetailControl";
			this.Size = new System.Drawing.Size(214, 203);
			this.tabControl_Detail.ResumeLayout(false);
			this.tabPage_Prop.ResumeLayout(false);
			this.tabPage_Workspace.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		#endregion
	}
}
