/*
 * Acts as the main window. It owns the current Project and hands it to the project, event,
 * workspace, help and detail panels, and it runs new, open and save with password prompts. While
 * the project is running, each tick of timer_Monitor first services the virtual LAN485 I/O
 * elements and then, if no poll is in progress, snapshots the switch elements into
 * MonitorSwitchElements and starts backgroundWorker_Monitor. That worker starts one worker per
 * switch, and each of these adds port results to MonitorResult under a lock. Once all have
 * finished, RunWorkerCompleted applies the results to port and cable statuses on the UI thread.
 * Monitor mode, taken from AppSettings, disables the editing menus and panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Rensatix.Controls;
using Rensatix.Details;
using Rensatix.Resources;
using Rensatix.Events;
using Rensatix.Settings;
using Rensatix.Items;
using Rensatix.Elements;
using LAN_IO;

namespace Rensatix.Forms
{
	public partial class MainForm : IxnerenForm
	{
	//----------------------------------------------------------------------
	// Local Types
	//----------------------------------------------------------------------
		struct MonitorPort
		{
            /// <summary>
            /// The project port element that receives Status when the poll results are applied.
            /// </summary>
            public PortElement pe;
            /// <summary>
            /// Ok or NoLink from the link bit, Ignore for unknown status types, Timeout when the
            /// read failed.
            /// </summary>
            public PortStatus Status;
		}
	//----------------------------------------------------------------------
	// Local Storage
	//----------------------------------------------------------------------
		private string _fileNameProject;
		/// <summary>
		/// Assigned only through the Project property, which also rewires the event handler and the
		/// panels.
		/// </summary>
		private Project _project;
		private int _runCycles;
		/// <summary>
		/// Set by OpenProjectOnStartup before Load. An empty string means no file was given on
		/// startup.
		/// </summary>
		private string ProjectFileOnStartup = "";
		/// <summary>
		/// When true, the title shows DEBUG and Load shows DebugAboutForm before any project opens.
		/// </summary>
		private bool isDebug = false;
		/// <summary>
		/// Serves only as the object of lock statements that guard MonitorResult while per-switch
		/// workers add to it.
		/// </summary>
		private Mutex MonitorMutex = new Mutex();
		/// <summary>
		/// Cleared at the start of each poll, filled by the per-switch workers, and read back in
		/// RunWorkerCompleted.
		/// </summary>
		private List<MonitorPort> MonitorResult = new List<MonitorPort>();
		public AppSetting AppSettings { get; set; }
		/// <summary>
		/// A snapshot built on the UI thread by the timer tick, so the background poll does not
		/// enumerate Project.Elements.
		/// </summary>
		private List<SwitchElement> MonitorSwitchElements = new List<SwitchElement>();
	//----------------------------------------------------------------------
	// Interface
	//----------------------------------------------------------------------
		public MainForm()
		{
            // If reading the stored settings throws, the catch falls back to a default AppSetting
            // so the form can still start.
            try
            {
                AppSettings = Rensatix.Properties.Settings.Default.AppSetting;
                // A null value means nothing is stored yet. Defaults are created and saved so the
                // next start finds them.
                if (AppSettings == null)
                {
                    AppSettings = new AppSetting();
                    Rensatix.Properties.Settings.Default.AppSetting = AppSettings;
                    Rensatix.Properties.Settings.Default.Save();
                }
            }
            catch
            {
                AppSettings = new AppSetting();
                Rensatix.Properties.Settings.Default.Save();
            }

            // This has to run before InitializeComponent, because that is where the menu captions
            // are read from MenuStrings.
            Translate.SetLanguageDefault();
			InitializeComponent();
			testToolStripMenuItem.Visible = false;
            selrovoDevicesToolStripMenuItem.Visible = false;
            toolStripMenuItem3.Visible = false;
            // PageSetupDialog.ShowDialog throws unless a document or settings object is set. Its
            // PrinterSettings are later copied into each print document.
            pageSetupDialog1.Document = new System.Drawing.Printing.PrintDocument();
            
                // A nonzero build number in the assembly version marks the build as debug.
                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                if (ver.Build != 0) isDebug = true; 

            // for debugging
                isDebug = true;

            bool notTranslated = false;
            switch (AppSettings.Language)
            {
                case Language.Czech: notTranslated = false; break;
                case Language.Poland: notTranslated = false; break;
                default: notTranslated = false; break;
            }
            this.Text = String.Format("{0} {2} {3} ({1})", Assembly.GetExecutingAssembly().GetName().Name, Assembly.GetExecutingAssembly().GetName().Version, isDebug ? "DEBUG": "", notTranslated ? "NOT TRANSLATED": "" );

            // Going through the property also writes the initial "Cycles: 0" to the status label.
            RunCycles = 0;
		    // Starts with a blank project. MakeSaved marks it unchanged, so closing right away
		    // does not prompt to save.
		    NewProject();
			FileNameProject = "";
			Project.MakeSaved();
            // Mono raises MouseHover of a tool strip item only where the strip shows item tool tips
            // (a MenuStrip does not by default); the menu items have no tool tip text, so none shows.
            menuStrip_Main.ShowItemToolTips = true;
            // Registers the hover handler once per item. A second call would subscribe every item
            // again.
            InstallHelpOnMenu(menuStrip_Main.Items);

		}
        /// <summary>
        /// Walks the items recursively, so drop-down children at any depth are covered. Separators
        /// also get the handler, since they are ToolStripItems too.
        /// </summary>
        void InstallHelpOnMenu(ToolStripItemCollection col)
        {
            foreach (ToolStripItem itm in col)
            {
                itm.MouseHover += new EventHandler(itm_MouseHover);
                if (itm is ToolStripDropDownItem)
                {
                    ToolStripDropDownItem m = (itm as ToolStripDropDownItem);
                    InstallHelpOnMenu(m.DropDownItems);
                }
            }
        }
        /// <summary>
        /// Sends the item's design-time Name as the help key. Renaming an item in the Designer
        /// therefore changes which help entry it requests. The current Project is read at hover
        /// time, so this keeps working after the project is replaced.
        /// </summary>
        void itm_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                Rensatix.Help.MenuHoverReq req = new Rensatix.Help.MenuHoverReq((sender as ToolStripItem).Name);
                Project.CallHelpRequest(req);
            }
        }

        /// <summary>
        /// An empty string means the project has no file yet, and DoSaveProject then falls through
        /// to Save As.
        /// </summary>
        public string FileNameProject
        {
            get
            {
                return _fileNameProject;
            }
            set
            {
                _fileNameProject = value;
            }
        }

		/// <summary>
		/// The setter dereferences value right away, so it must not be null.
		/// </summary>
		public Project Project
		{
			get
			{
				return _project;
			}
			set
			{
				// Stops the outgoing project if it is running and detaches the handler, so its
				// later events no longer touch this form.
				if (_project != null)
				{
					if (_project.Running)
					{
                        _project.Running = false;
					}
					_project.PropertyChanged -= _activeProject_PropertyChanged; 
				}
				_project = value;
                // Pushes the application's monitor mode into the new project and sets the enabled
                // state of menus and panels to match.
                _project.MonitorMode = AppSettings.MonitorMode;
                MonitorMode(AppSettings.MonitorMode);
				_project.PropertyChanged += _activeProject_PropertyChanged; 
				// A null argument only refreshes the status labels and the timer. It skips the
				// reset branch that runs when Running changes.
				_activeProject_PropertyChanged(this, null);  
				// Every panel gets the same instance, so edits in one panel show up in the others.
				projectControl1.Project = _project; 
				workspacesControl1.Project = _project; 
                helpControl1.Project = _project; 
                detailControl1.Project = _project;
				eventControl1.Project = _project;
			}
		}
		/// <summary>
		/// Takes effect only if called before the form's Load event, which reads
		/// ProjectFileOnStartup.
		/// </summary>
		public void OpenProjectOnStartup(string fname)
		{
			ProjectFileOnStartup = fname;
		}
	//----------------------------------------------------------------------
	// Form Events
	//----------------------------------------------------------------------
		private void _activeProject_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Runs for every project property change, so the labels and the timer always follow
			// the current Name and Running.
			toolStripStatusLabel_Project.Text = String.Format("{0}: {1}", TextStrings.Project, Project.Name);
			toolStripStatusLabel_Running.Text = String.Format("Runnning: {0}", Project.Running ? TextStrings.Yes : TextStrings.No);
			timer_Monitor.Enabled = Project.Running;
			if (e == null) return;

			// When Running turns off, this resets the cycle count, closes the virtual LAN I/O
			// connections and resets the cable colours.
			if (e.PropertyName.Equals("Running"))
			{
				if (!Project.Running)
				{
					RunCycles = 0;
                    ClearVirtualLanIo();
					ClearCableStatus();
				}
			
			}
		}

		/// <summary>
		/// Sets every cable back to Unknown, so no monitor status from a stopped run stays on
		/// screen.
		/// </summary>
		private void ClearCableStatus()
		{
			foreach (CableElement ce in Project.Elements.OfType<CableElement>())
			{
				ce.Status = CableStatus.Unknown;
			}
		}
		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		private void MainForm_Load(object sender, EventArgs e)
		{
            // The debug dialog is modal and comes first. After it, a startup file wins over the
            // monitor-mode file, and only the monitor file also switches the workspace to Run
            // mode.
            if (isDebug)
            {
                DebugAboutForm form = new DebugAboutForm();
                form.ShowDialog();
            }
			if (ProjectFileOnStartup != "")
			{
				OpenProject(ProjectFileOnStartup);
			}
            else if (AppSettings.MonitorMode)
            {
                OpenProject(AppSettings.MonitorFileName);
                workspacesControl1.Mode = WorkspaceMode.Run;
            }
		}

        private void groupBox_Detail_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Passing true disables the file, project and upgrade or USB commands and the detail and
        /// project panels. The Find Devices and Discover Topology items sit under the Project menu,
        /// so disabling that menu blocks them too.
        /// </summary>
        private void MonitorMode(bool enMon)
        {
            bool enMod = !enMon;
            if (Project != null)
            {
                Project.MonitorMode = enMon;
            }
            newProjectToolStripMenuItem.Enabled = enMod;
            openProjectToolStripMenuItem.Enabled = enMod;
            saveProjectToolStripMenuItem.Enabled = enMod;
            saveAsToolStripMenuItem.Enabled = enMod;
            projectToolStripMenuItem.Enabled = enMod;
            upgradeDevicesToolStripMenuItem.Enabled = enMod;
            usbDevicesToolStripMenuItem.Enabled = enMod;
            detailControl1.Enabled = enMod;
            detailControl1.TabIndex = 0;
            projectControl1.Enabled = enMod;
            projectToolStripMenuItem.Enabled = enMod;
        }
		private void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Yes saves first and aborts if that save returns false. No discards the changes.
			// Cancel aborts.
			if (!Project.IsSaved)
			{
				switch (MessageBox.Show(TextStrings.ProjectNotSaved, "", MessageBoxButtons.YesNoCancel))
				{
					case DialogResult.Yes:
						if (!DoSaveProject()) return;
						break;
					case DialogResult.Cancel:
						return;
				}
			}
		    NewProject();
			FileNameProject = "";
			Project.MakeSaved();
		}

        /// <summary>
        /// Builds a project with one workspace and the default profile. Callers then clear
        /// FileNameProject and call MakeSaved themselves.
        /// </summary>
        private void NewProject()
        {
			Project newP = new Project();
			newP.Name = TextStrings.Project;
			newP.Workspaces.Add(new Workspace());
            newP.AddProfileDefault();
            Project = newP;
        }
		private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ProjectSettingsForm form = new ProjectSettingsForm(Project);
			form.ShowDialog();
		}
		private void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DoSaveProject();
		}
		/// <summary>
		/// Returns true only when the file was written. The new, open and close paths use false to
		/// abort.
		/// </summary>
		private bool DoSaveProject()
		{
			if (FileNameProject != "")
			{
                // A project is written only after it has a secure password. Declining to set one
                // cancels the save.
                if (!CheckSecurePassword()) return false;
				Project.SaveFile(FileNameProject);
			}
			else
			{
				return DoSaveAsProject();
			}
            return true;
		}
		/// <summary>
		/// FileNameProject is updated only after SaveFile returns, so a save that throws keeps the
		/// previous name.
		/// </summary>
		private bool DoSaveAsProject()
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
                if (!CheckSecurePassword()) return false;
				Project.SaveFile(saveFileDialog1.FileName);
				FileNameProject = saveFileDialog1.FileName;
				return true;
			}
			return false;
		}
		private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DoSaveAsProject();
		}
		private void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!Project.IsSaved)
			{
				switch (MessageBox.Show(TextStrings.ProjectNotSaved, "", MessageBoxButtons.YesNoCancel))
				{
					case DialogResult.Yes:
						if (!DoSaveProject()) return;
						break;
					case DialogResult.Cancel:
						return;
				}
			}

			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
                OpenProject(openFileDialog1.FileName);
			}
		}
		/// <summary>
		/// Cancelling the password prompt or entering an empty password leaves the current project
		/// untouched. The new project is assigned inside the try, so an exception from loading or
		/// from the Project setter ends in the catch.
		/// </summary>
		private void OpenProject(string fName)
		{
			Project project = new Project();
			try
			{
                EnterPasswordForm form = new EnterPasswordForm();
                form.Text = FormStrings.PasswordEnter;
                if (form.ShowDialog() != DialogResult.OK) return;
                if (form.Password == "") return;
                project = Project.OpenFile(fName, form.Password);
                FileNameProject = fName;
				Project = project;
			}
			catch (Exception e)
			{
				// Logs through the project that is current before the failure. The user then sees
				// the bad-password message, and the current project is replaced by a blank one.
				Project.CallDebug(new DebugEvent(String.Format("Error loading project [{0}] ", e.Message)));
                MessageBox.Show(ErrorStrings.BadPassword);
                NewProject();
                FileNameProject = "";
                Project.MakeSaved();
            }
		}
		/// <summary>
		/// Places the new devices in columns on the selected workspace. Example with GridOffset
		/// (10,10), items of 100x40 and a workspace 200 high: the first item goes to (10,35),
		/// because the previous size starts at 0 and the gap is 25. The second item goes to
		/// (10,100). For a third, 100+40+25+40=205 reaches 200, so it moves right by 100+15 to
		/// (125,10).
		/// </summary>
		private void findDevicesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FindEthernetIxnerenDevicesForm form = new FindEthernetIxnerenDevicesForm();
			form.Project = Project;
			if (form.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			Workspace ws = Project.SelectedWorkspace;
			Point locationMax = ws.GridOffset;
			Size elementSize = new Size();
			int colMax = 0;

			foreach(EthernetIxnerenDevice m in form.NewDevices)
			{
                // Skips unknown products, devices the element factory returns null for, and
                // addresses already present in the project. The element is built before the
                // duplicate check, so a duplicate is built and then dropped.
                if (m.Product == Devices.ProductIxneren.Unknown) continue;
				IxnerenElement el = IxnerenElement.CreateIxnerenElement(m);
                if (el == null) continue;
                el.IpAddress = m.IpAddress;
                // A firmware string that is not an integer makes Int32.Parse throw out of this
                // handler.
                el.Version = Int32.Parse(m.Firmware);
                el.Serial = m.Serial;
                el.Description = m.Description;
                el.Lldp = m.Device.Lldp;
                if (Project.Elements.OfType<IxnerenElement>().Where(c => c.IpAddress.Equals(m.IpAddress)).Count() > 0)
                {
                    continue; // don't need to do it again
                }
                ElementItem item = ElementItem.CreateItem(el);
				if (locationMax.Y + elementSize.Height + 25 + item.Size.Height >= ws.Size.Height)
				{
					locationMax = Point.Add(locationMax, new Size(colMax + 15, 0));
					// After a wrap the column restarts at GridOffset.Y with no 25-pixel gap,
					// unlike the first item.
					locationMax.Y = ws.GridOffset.Y;  
					colMax = 0;
				}
				else
				{
					locationMax = Point.Add(locationMax, new Size(0, elementSize.Height + 25));
				}
				item.Location = locationMax;
				elementSize = item.Size;
				colMax = Math.Max(colMax,elementSize.Width);

				Project.Elements.Add(el);
				ws.Items.Add(item);
			} // end foreach(EthernetIxnerenDevice m in form.NewDevices)
			// The bottom-right corner of the last placed item. Only the width grows to fit it; the
			// height is left as it is.
			locationMax = Point.Add(locationMax, elementSize);
			if (locationMax.X > ws.Size.Width)
			{
				ws.Size = new Size(locationMax.X, ws.Size.Height);
			}
            // Passes every device the dialog found, not only the newly added ones, to the cable
            // builder.
            workspacesControl1.ActiveWorkspaceControl.CreateTopologyCables(form.Devices);
		}


	//----------------------------------------------------------------------
	// Background Monitoring
	//----------------------------------------------------------------------
		private void backgroundWorker_Monitor_DoWork(object sender, DoWorkEventArgs e)
		{
			// Starts one worker per snapshot switch and then loops until none is busy, removing
			// one finished worker per pass. Because this method returns only then,
			// RunWorkerCompleted sees the results of every switch.
			List<BackgroundWorker> bws = new List<BackgroundWorker>();
			MonitorResult.Clear();
			foreach(SwitchElement se in MonitorSwitchElements)
			{
        		BackgroundWorker bw = new BackgroundWorker();
        		bw.DoWork += new DoWorkEventHandler(bw_DoWork);
	        	bw.RunWorkerAsync(se);
				bws.Add(bw);
			}
			while (bws.Count > 0)
			{
				foreach(BackgroundWorker wb in bws)
				{
					if (wb.IsBusy)
					{
					}
					else
					{
						bws.Remove(wb);
						break;
					}
				}
			}
		}
		/// <summary>
		/// Polls one switch. idRead tracks the device port index being read, so the catch knows
		/// where to start marking ports as Timeout.
		/// </summary>
		private void bw_DoWork(object sender, DoWorkEventArgs e)
		{
            int idRead = 0;
			IxnerenElement swe = (IxnerenElement)e.Argument;
			try
			{
				swe.MonitorConnectUser();
                swe.MonitorDev.Con.ClearCache();
				// Ports that report no Status are skipped and get no entry, so their current
				// status is left as it is.
				for (int k=0; k < (swe.MonitorDev as Devices.IPortsList).Ports.Count; k++)
				{
                    idRead = k;
					Devices.PortAllGroup port = (swe.MonitorDev as Devices.IPortsList).Ports[k];
					// if we don't have BasicStatus don't include it
					if (port.Status == null)
					{
						continue;
					}
					PortElement pe;
					// Maps device port k to a project port. Backbone22 and the two 6S116 types use
					// the list position. Switch2G217E uses PortIndex minus one from 7 upward, so
					// PortIndex 8 maps to Ports[7]. Every other type uses PortIndex directly.
					if (swe is Backbone22Element)
					{
						pe = swe.Ports[k];
					}
                    else if (swe is Switch2G217EElement)
                    {
                        int id = port.Status.PortIndex;
                        if (id >= 7) id--;
                        pe = swe.Ports[id];
                    }
                    else if (swe is Switch2G6S116EElement)
                    {
                        pe = swe.Ports[k];
                    }
                    else if (swe is Switch2G6S116FElement)
                    {
                        pe = swe.Ports[k];
                    }
                    else
                    {
						pe = swe.Ports[port.Status.PortIndex];
					}
                    // RS-485 ports have no link status and are never added to the results.
                    if (pe is PortRs485Element) continue;

					MonitorPort mp;
					Devices.PortBasicStatus bs = port.Status;
					bool link = false;
					mp.pe = pe;
                    try
                    {
                        if (bs is Devices.PortTwistStatus)
					    {
						    link = (bs as Devices.PortTwistStatus).Link;
						    mp.Status = link ? PortStatus.Ok : PortStatus.NoLink;
					    }
					    else if (bs is Devices.PortFiberStatus)
					    {
						    link = (bs as Devices.PortFiberStatus).Link;
						    mp.Status = link ? PortStatus.Ok : PortStatus.NoLink;
					    } 
					    else if(bs is Devices.PortStatus1000T6S)
					    {
                            link = (bs as Devices.PortStatus1000T6S).Link;
                            mp.Status = link ? PortStatus.Ok : PortStatus.NoLink;
					    }
					    else
					    {
                            mp.Status = PortStatus.Ignore;
					    }
                    }
                    catch
                    {
                        // timeout if we are not able to read the status of port
                        mp.Status = PortStatus.Timeout;
                    }
					// Several per-switch workers add to the shared list at the same time.
					lock(MonitorMutex)
					{
						MonitorResult.Add(mp);
					}
				} // end for (int k=0; k < (swe.MonitorDev as Devices.IPortsList).Ports.Count; k++)
                // An idRead of 0 means the device listed no ports or just one, so every non-RS-485
                // project port is reported as Ignore. Both branches then set idRead to 255, so an
                // exception from MonitorDisconnect starts the catch loop past typical port counts
                // and adds no Timeout entries.
                if (idRead == 0)
                {
                    // No Ports, use all Ports for information
                    idRead = 255;
                    for (int k = 0; k < swe.Ports.Count; k++)
                    {
                        PortElement pe = swe.Ports[k];
                        if (pe is PortRs485Element) continue;
                        MonitorPort mp;
                        mp.pe = pe;
                        mp.Status = PortStatus.Ignore;
                        lock (MonitorMutex)
                        {
                            MonitorResult.Add(mp);
                        }
                    }
                }
                else
                {
                    idRead = 255;
                }
				swe.MonitorDisconnect();
			}
			catch (Exception ex)
			{
				// For example, a failure while reading k=3 on a 10-port element marks Ports[3]
				// through Ports[9] as Timeout, RS-485 ports excepted, alongside the entries
				// already added for 0 to 2.
				Project.CallDebug(new DebugEvent(String.Format("Error reading switch [{0}] ", ex.Message)));
				swe.MonitorDisconnect(false);
                for (int k = idRead; k < swe.Ports.Count; k++)
                {
                    PortElement pe = swe.Ports[k];
                    if (pe is PortRs485Element) continue;
                    MonitorPort mp;
                    mp.pe = pe;
                    mp.Status = PortStatus.Timeout;
                    lock (MonitorMutex)
                    {
                        MonitorResult.Add(mp);
                    }
                }
            }
		}
		/// <summary>
		/// Runs on the UI thread. If the project was stopped during the poll, nothing is applied,
		/// so the Unknown statuses set at stop stay in place. Port statuses are written first, and
		/// the cables then work out their own status from them.
		/// </summary>
		private void backgroundWorker_Monitor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (!Project.Running) return;
            foreach(MonitorPort mp in MonitorResult)
            {
                mp.pe.Status = mp.Status;
            }
            // Update Cables
            foreach (CableElement c in Project.Elements.OfType<CableElement>())
            {
                c.UpdateStatus();
            }
		}

        /// <summary>
        /// In monitor mode a wrong or cancelled unlock password ends this silently. Saved settings
        /// are persisted right away and monitor mode is applied to the menus again.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (AppSettings.MonitorMode)
            {
                EnterPasswordForm ef = new EnterPasswordForm();
                if (ef.ShowDialog() != DialogResult.OK) return;
                if(!ef.Password.Equals(AppSettings.MonitorUnlockPassword)) return;
            }
            AppSettingsForm form = new AppSettingsForm();
            form.AppSettings = AppSettings;
            if(form.ShowDialog() != DialogResult.OK) return;
            AppSettings = form.AppSettings;
            Rensatix.Properties.Settings.Default.AppSetting = AppSettings;
            Rensatix.Properties.Settings.Default.Save();
            MonitorMode(AppSettings.MonitorMode);   
        }

        private void profilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProfileListForm form = new ProfileListForm();
            form.Project = Project;
            if (form.ShowDialog() != DialogResult.OK) return;
        }

        private void actionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionListForm form = new ActionListForm();
            form.Project = Project;
            if (form.ShowDialog() != DialogResult.OK) return;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void exportDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DeviceListExportForm form = new DeviceListExportForm(Project, CategoryDetails.Instance);
            form.ShowDialog();
        }

        private void upgradeDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpgradeEthernetIxnerenDeviceForm form = new UpgradeEthernetIxnerenDeviceForm();
            form.ShowDialog();
        }

        private void usbDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FindUsbIxnerenDevicesForm fm = new FindUsbIxnerenDevicesForm();
            fm.Project = Project;
            fm.ShowDialog();
        }

        /// <summary>
        /// Reads doc.xml relative to the working directory and writes to a fixed folder. The
        /// Designer hides this menu item.
        /// </summary>
        private void generateHtmlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HelpDocument doc = new HelpDocument();
            doc.LoadFile("doc.xml");
            doc.ExportHtmlToDir("D:\\expo");
        }

        /// <summary>
        /// Closes and nulls each connection, so the next ServiceVirtualLanIo opens a fresh one. A
        /// failing Close is logged, the loop goes on, and that element keeps its LanIo.
        /// </summary>
        private void ClearVirtualLanIo()
        {
            foreach (VirtualLan485Element v in Project.Elements.OfType<VirtualLan485Element>())
            {
                try
                {
                    if (v.LanIo != null)
                    {
                        v.LanIo.Close();
                        v.LanIo = null;
                    }
                }
                catch (Exception exc)
                {
                    Project.CallDebug(new DebugEvent(String.Format("Error clearing virtual Lan485[{0}] ", exc.Message)));
                }
            }
        }
            

        /// <summary>
        /// Runs on every timer tick. Each virtual LAN485 element opens its connection on first use,
        /// with ring ids from the segments, one receive address and five transmit addresses. Its
        /// inputs are then filled from contacts, the write runs, and relay states are read back
        /// from the outputs.
        /// </summary>
        private void ServiceVirtualLanIo()
        {
            IEnumerable<Element> MsList = from el in Project.Elements.Cast<Element>() where el is Lan485Element select el;

            foreach (VirtualLan485Element v in Project.Elements.OfType<VirtualLan485Element>())
            {
                // first check if it's open
                if (v.LanIo == null)
                {
                    v.LanIo = new LanIo();
                    v.LanIo.TxRingId = v.TxSegment;
                    v.LanIo.RxRingId = v.RxSegment;
                    v.LanIo.Open(v.RxIpAddress);
                    v.LanIo.AddTxAddress(v.TxIpAddress1);
                    v.LanIo.AddTxAddress(v.TxIpAddress2);
                    v.LanIo.AddTxAddress(v.TxIpAddress3);
                    v.LanIo.AddTxAddress(v.TxIpAddress4);
                    v.LanIo.AddTxAddress(v.TxIpAddress5);
                }
                // Now read Status of Inputs
                ReadInputStatus(v);
                // Now service read and writes
                try
                {
                    v.LanIo.Write();
                }
                catch (Exception exc)
                {
                    Project.CallDebug(new DebugEvent(String.Format("Error writing to Lan485[{0}] ", exc.Message)));
                }
                // Now update the status of relays
                UpdateOutputStatus(v);
            }
        }
        /// <summary>
        /// Pins 1 and 2 map to the built-in inputs 0 and 1. Pins 9 to 128 map to expander
        /// (PinId-9)/8 and input ((PinId-9)%8)%6. For example, pin 20 gives 11, so expander 1,
        /// input 3, and pin 15 gives 6, so expander 0, input 0. Other pin numbers are ignored.
        /// </summary>
        void ReadInputStatus(VirtualLan485Element v)
        {
            IEnumerable<ContactElement> ces = Project.Elements.OfType<ContactElement>().Where(cc=>cc.VirtualLan485==v);
            foreach (ContactElement c in ces)
            {
                if(c.PinId>=1 && c.PinId <= 2)
                {
                    v.LanIo.Inputs[c.PinId - 1].Active = c.Active;
                }
                if(c.PinId>=9 && c.PinId <= 128)
                {
                    // Support currently only 16 extra possible
                    v.LanIo.Expanders[(c.PinId - 9)/8].Inputs[((c.PinId - 9) % 8)%6].Active = c.Active;
                }
            }
        }
        /// <summary>
        /// Uses the same pin mapping as ReadInputStatus, but on outputs. Only relays whose state
        /// actually changed are written, and the workspaces are refreshed once at the end, not once
        /// per relay.
        /// </summary>
        void UpdateOutputStatus(VirtualLan485Element v)
        {
            bool updateWorkspace = false;
            IEnumerable<Element> ReList = from el in Project.Elements.Cast<Element>() where el is ReleElement select el;
            foreach (ReleElement r in Project.Elements.OfType<ReleElement>().Where(cc => cc.VirtualLan485 == v))
            {
                if (r.PinId >= 1 && r.PinId <= 2)
                {
                    bool newState = v.LanIo.Outputs[r.PinId - 1].Active;
                    if (r.Active != newState)
                    {
                        r.Active = newState;
                        updateWorkspace = true;
                    }
                }
                else if (r.PinId >= 9 && r.PinId <= 128)
                {
                    bool newState = v.LanIo.Expanders[(r.PinId - 9)/8].Outputs[((r.PinId - 9) % 8)%6].Active;
                    if (r.Active != newState)
                    {
                        r.Active = newState;
                        updateWorkspace = true;
                    }
                }
            }
            if (updateWorkspace)
            {
                UpdateWorkspace();
            }
        }

        /// <summary>
        /// Refreshes every workspace in the project, not only the one on screen.
        /// </summary>
        void UpdateWorkspace()
        {
            foreach (Workspace w in Project.Workspaces)
            {
                w.Opened = w.Opened; // Invoke update of workspace
            }
        }

        private void projectToolStripMenuItem_Click(object sender, EventArgs e)
        {
 
        }

        private void quickSetupDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            QuickSetupForm form = new QuickSetupForm();
            form.Project = Project;
            form.ShowDialog();
        }
		/// <summary>
		/// The setter mirrors the value into the status bar. The count goes up for each poll that
		/// starts and returns to 0 when the project stops.
		/// </summary>
		private int RunCycles
        {
            get
            {
                return _runCycles;
            }
            set
            {
                _runCycles = value;
                tssl_RunCycle.Text = String.Format("Cycles: {0}", RunCycles);
            }
        }
        /// <summary>
        /// The virtual LAN I/O is serviced on every tick, even while a poll is still running. A
        /// busy poll makes the rest of the tick skip, so ticks without a poll are not counted.
        /// </summary>
        private void timer_Monitor_Tick(object sender, EventArgs e)
        {
            ServiceVirtualLanIo();
            if (backgroundWorker_Monitor.IsBusy) return;
			MonitorSwitchElements.Clear();
			foreach (SwitchElement se in Project.Elements.OfType<SwitchElement>())
			{
				// Switches with addresses in the 127. loopback range are left out of the poll.
				if (se.IpAddress.StartsWith("127."))
				{
				}
				else
					MonitorSwitchElements.Add(se);
			}
			RunCycles++;
			backgroundWorker_Monitor.RunWorkerAsync();
        }

        /// <summary>
        /// Yes with a failed or declined save keeps the form open. No closes without saving.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Project.IsSaved)
            {
                switch (MessageBox.Show(TextStrings.ProjectNotSaved, "", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        if (!DoSaveProject())
                        {
                            e.Cancel = true;
                        }
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A new print document is made each time, and it uses the printer settings chosen in Page
        /// Setup.
        /// </summary>
        private void printWorkspaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.printPreviewDialog1.Document = new Rensatix.Print.WorkspacePrintDoc(Project);
            this.printPreviewDialog1.Document.PrinterSettings = pageSetupDialog1.PrinterSettings;
            printPreviewDialog1.ShowDialog();
        }

        private void pageSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.ShowDialog();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Page ranges can be chosen, but current page and selection are turned off. The print runs
        /// only when the dialog returns OK.
        /// </summary>
        private void printWorkspaceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            printDialog1.Document = new Rensatix.Print.WorkspacePrintDoc(Project);
            printDialog1.Document.PrinterSettings = pageSetupDialog1.PrinterSettings;
            printDialog1.AllowSomePages = true;
            printDialog1.AllowCurrentPage = false;
            printDialog1.AllowSelection = false;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDialog1.Document.Print();
            }
        }

        private void remapToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void testToolStripMenuItem_Click(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// An empty entry is accepted here. CheckSecurePassword then asks for a new password on the
        /// next save.
        /// </summary>
        private void changeProjectPasswordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnterPasswordForm form = new EnterPasswordForm();
            form.Text = FormStrings.PasswordNew;
            if (form.ShowDialog() != DialogResult.OK) return;
            Project.SecurePassword = form.Password;
        }
        /// <summary>
        /// Returns false when the user cancels or leaves the new password empty, and the caller
        /// then skips the save.
        /// </summary>
        private bool CheckSecurePassword()
        {
            if (Project.SecurePassword == "")
            {
                // If no Password, make one
                EnterPasswordForm form = new EnterPasswordForm();
                form.Text = FormStrings.PasswordNew;
                if (form.ShowDialog() != DialogResult.OK) return false;
                if (form.Password == "") return false;
                Project.SecurePassword = form.Password;
            }
            return true;
        }

        private void historyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            HistoryAboutForm form = new HistoryAboutForm();
            form.ShowDialog();
        }

        private void selrovoDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SelrovoTabDevicesForm form = new SelrovoTabDevicesForm();
            form.Project = this.Project;
            form.ShowDialog();
        }

        private void selrovoConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Centres the dialog from half the form's outer size, taken as client coordinates.
        /// Whatever the dialog returns, cables are then rebuilt for every Ixneren element in the
        /// project.
        /// </summary>
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            Point point = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));
            DiscoverTopology form = new DiscoverTopology(point);
            form.Project = this.Project;
            form.ShowDialog();
            IxnerenElement[] v = Project.Elements.OfType<IxnerenElement>().ToArray();
            workspacesControl1.ActiveWorkspaceControl.CreateTopologyCables(v);
        }
    }
}
