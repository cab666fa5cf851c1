/*
 * Shows help for the current project in a tab control. The constructor takes the Detail tab out,
 * so only View and Edit show, and a tab handler holds the selection on View while the project is
 * in monitor mode. ProjectInstall hooks the project's PropertyChanged and HelpRequest events, and
 * ProjectUninstall unhooks the same handlers. Each help request goes to both topic controls,
 * whether the project raises it or a key is passed to LoadKey. When SelectedElement changes, that
 * element's help is rendered as RTF into the detail box, which is updated even though its tab is
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Rensatix.Help;
using System.Linq.Expressions;
using Rensatix.Settings;
using Rensatix.Devices;

namespace Rensatix.Controls
{
	public partial class HelpControl : ProjectUserControl
	{
		/// <summary>
		/// Set from the project's MonitorMode on install; while true, the user cannot leave the
		/// View tab.
		/// </summary>
		bool onlyView;

		public HelpControl ()
		{
			InitializeComponent ();

			// Runs after InitializeComponent so the page and its text box still exist and stay
			// wired, but the tab is not shown.
			helplTabControl.TabPages.Remove (detailTabPage);
			helplTabControl.SelectedIndexChanged += new EventHandler (helplTabControl_SelectedIndexChanged);
		}

		void helplTabControl_SelectedIndexChanged (object sender, EventArgs e)
		{
			// Setting SelectedTab raises this event again, but then the selected tab is View, so
			// the check stops the loop.
			if (onlyView && helplTabControl.SelectedTab != viewTabPage) {
				helplTabControl.SelectedTab = viewTabPage;
			}
		}

		private void timer1_Tick (object sender, EventArgs e)
		{
		}

		protected override void ProjectInstall (Project p)
		{
			if (p == null)
				return;

			p.PropertyChanged += new PropertyChangedEventHandler (p_PropertyChanged);
			richTextBox_Detail.Clear ();

			p.HelpRequest += new EventHandler <HelpEventArg> (p_HelpRequest);
			onlyView = p.MonitorMode;
		}

		void p_HelpRequest (object sender, HelpEventArg e)
		{
			topicHelpControl1.ProcHelpReq (e.Request);
			topicViewHelpControl1.ProcHelpReq (e.Request);
		}

		public void LoadKey (string key)
		{
			HelpReq req = new HelpReq (key);
			topicHelpControl1.ProcHelpReq (req);
			topicViewHelpControl1.ProcHelpReq (req);
		}

		protected override void ProjectUninstall (Project p)
		{
			if (p == null)
				return;

			// Removing works because a new delegate with the same target and method equals the one
			// added in ProjectInstall.
			p.PropertyChanged -= new PropertyChangedEventHandler (p_PropertyChanged);
			p.HelpRequest -= new EventHandler <HelpEventArg> (p_HelpRequest);
		}

		void p_PropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "SelectedElement") {
				if (Project.SelectedElement != null) {
					richTextBox_Detail.Rtf = new ElementHelp (Project.SelectedElement).GetRtf ();
				} else
					richTextBox_Detail.Clear ();
			}
		}

		void UpdateProject ()
		{  
		}

		private void viewTabPage_Click (object sender, EventArgs e)
		{
		}

		private void richTextBox_Detail_TextChanged (object sender, EventArgs e)
		{
		}

		private void topicViewHelpControl1_Load (object sender, EventArgs e)
		{
		}
	}
}
