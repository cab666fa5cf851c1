/*
 * Builds and runs a device configuration dialog whose tab pages are generated by reflection from
 * the config objects of a DeviceConfigurator. Setting Dev reads the device inside a progress
 * dialog, then DevConf builds the tab tree (UpdateConfigs) and the pending-change list
 * (UpdatePanel). Each generated value control is tagged with its config and property name.
 * vc_ValueChanged applies cross-field rules through the svc dictionary and then writes the value
 * back. Apply sends pending changes to the device and makes each control's current value its
 * default. Project and IsUsbConfig must be set before Dev, because reading and tab building use
 * them; Load and Update copy values in with change handling suppressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using System.Xml.Serialization;
using System.IO;

using Rensatix.Settings;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Resources;

using Rensatix.Interfaces;
using Rensatix.Selrovo;
using Rensatix.RemapTest;
using Rensatix.Attributes;
using Rensatix.Help;


namespace Rensatix.Forms
{
	public partial class DeviceSelrovoConfigForm : IxnerenForm, IProject
	{
		/// <summary>
		/// Device whose settings are shown. Assigning it through Dev starts the read; WndProc
		/// forwards window messages to it, and the selrovo buttons in bc_MyClick talk to it through
		/// Dev.Con.
		/// </summary>
		private Device _device;

		/// <summary>
		/// Progress dialog that exists only while Dev is being read. Dev_PropReading appends log
		/// lines to it, so it must be created before reading starts.
		/// </summary>
		private ProcessDeviceAccessForm fp;

		/// <summary>
		/// Configurator filled on the worker in f_DoWork from the device and saved there as its
		/// default; the Dev setter then hands it to DevConf.
		/// </summary>
		private DeviceConfigurator dd;
		/// <summary>
		/// Configurator that the form displays and edits. Every tab, the pending-change list,
		/// Apply, Load and Save work against this one; it is set only through DevConf.
		/// </summary>
		private DeviceConfigurator dc;

		/// <summary>
		/// Combo item lists for the selrovo event (in) and action (out) row controls. They are
		/// created in AddTabSelrovo and later extended in place after the device list dialog adds
		/// rows, so controls that received them through ChangeList see the new entries.
		/// </summary>
		private ListCmbIdDevReg selrovo_cmbin;
		private ListCmbIdDevReg selrovo_cmbout;

		/// <summary>
		/// When true, UpdatePanel keeps Apply disabled and Save writes through
		/// SaveFileDefaultUpdate.
		/// </summary>
		public bool IsOffline = false;
		/// <summary>
		/// Passed to the DeviceConfigurator constructor in f_DoWork, so it must be set before Dev.
		/// Combined with a non-empty usbExclusion it also disables Load and Save.
		/// </summary>
		public bool IsUsbConfig = false;


		/// <summary>
		/// Last property line reported while reading. The Dev setter puts it into the exception it
		/// throws, so a failed read can be traced to the property being read.
		/// </summary>
		protected string LastReadingLine = "";  //for error tracking


		public Project _project;

		/// <summary>
		/// Known selrovo device ids. They are seeded from the project in UpdateProject and from the
		/// event and action tables, used to fill DeviceId combos, and registered in the project by
		/// Apply. The Selrovo_AddNewDevices overloads add an id only if it is not already present.
		/// </summary>
		private List<Selrovo_DeviceItem> selrovo_items = new List<Selrovo_DeviceItem>();

		/// <summary>
		/// Every value control created by the page builders. Apply uses it to reset defaults, and
		/// file or SML loads use it to find the control for a config property.
		/// </summary>
		private List<IValueConfig> vcs = new List<IValueConfig>();
		/// <summary>
		/// Value controls needed by cross-field rules in vc_ValueChanged, under fixed keys such as
		/// RxAddr or TcpPortBus2. Dictionary.Add throws on a repeated key, so each config type
		/// registered here can be built only once per form.
		/// </summary>
		private Dictionary<string,IValueConfig> svc = new Dictionary<string,IValueConfig>();
		/// <summary>
		/// Set while values are copied in from a file or SML, so vc_ValueChanged neither runs its
		/// rules nor writes values back.
		/// </summary>
		private bool SkipValueChanged = false;
		/// <summary>
		/// Makes the TCP/UDP warning appear at most once for the life of the form.
		/// </summary>
		private bool WasInformedUser = false;
		/// <summary>
		/// Result of the last Apply. btn_Ok_Click reads it to keep the dialog open after a failed
		/// update.
		/// </summary>
		private bool UpdateFailed = false;

		SMLConfig smlOffline;
		/// <summary>
		/// SML config that btn_Update loads before SmlUpdate; a null value is skipped.
		/// </summary>
		public SMLConfig SmlOffline
		{
			set
			{
				smlOffline = value;
			}
			get
			{
				return smlOffline;
			}
		}

		SMLConfig smlUpdate;
		/// <summary>
		/// SML config that btn_Update applies after SmlOffline, so where both set a value, this one
		/// wins.
		/// </summary>
		public SMLConfig SmlUpdate
		{
			set
			{
				smlUpdate = value;
			}
			get
			{
				return smlUpdate;
			}
		}


		#region init

		public DeviceSelrovoConfigForm()
		{
			InitializeComponent();
			
			// The root tab control's name is sent with help requests when a top-level page has no
			// nested tab control.
			tabControl1.Name = "CFG";
		}
		/// <summary>
		/// Empty override: whatever the base form does here is not done for this form's controls.
		/// </summary>
		protected override void TranslateControl(Control c)
		{
		}

		#endregion


		#region device


		public Device Dev
		{
			get 
			{
				return _device; 
			}
			// Assigning a device reads all of it before returning. A modal progress dialog runs
			// f_DoWork, and the result then goes to DevConf, which builds the tabs. Assigning null
			// stores null and builds nothing.
			set 
			{
				_device = value;
				if( Dev != null)
				{
					try
					{
						fp = new ProcessDeviceAccessForm();

						fp.DoWork += new System.ComponentModel.DoWorkEventHandler( f_DoWork );

						fp.ShowDialog();
					}
					catch
					{
						// Any failure while showing the dialog or reading is replaced by
						// BadPgmReadingException carrying the last property line, so the caller
						// learns which property was being read.
						throw new BadPgmReadingException { PgmText = LastReadingLine };
					}

					// dd is the configurator that f_DoWork just built. Passing it through DevConf
					// builds the tabs and the panel.
					DevConf = dd;
				}
			}
		}

		/// <summary>
		/// Lets the device see each window message before the form's normal handling; with no
		/// device, only the base handling runs.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			if (Dev != null)
				Dev.CallWndProc(ref msg);

			base.WndProc(ref msg);
		}

		/// <summary>
		/// DoWork handler of the progress dialog. The PropReading handler is attached before
		/// CopyFromDevice so that every property read is logged. SaveAsDefault then records the
		/// values just read as the baseline.
		/// </summary>
		private void f_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Dev.PropReading += new DeviceOperation(Dev_PropReading);

			dd = new DeviceConfigurator(Dev,IsUsbConfig);
			dd.CopyFromDevice(Dev);
			dd.SaveAsDefault();
		}
		/// <summary>
		/// Builds a log line for one property read from the translated config and property names.
		/// Indexed configs add the index, so index 2 gives "Config[2]-Property"; other configs give
		/// "Config-Property".
		/// </summary>
		private void Dev_PropReading(object sender, DeviceOperationEventArgs e)
		{
			string sconf = Rensatix.Resources.Translate.GetConfigString(e.Conf.GetType().Name);
			string sprop =  Rensatix.Resources.Translate.GetConfigPropertyString(e.Conf.GetType().Name, e.PropName);

			string reading = "";
			if (e.Conf is IndexConfig)
				reading = string.Format("{0}[{2}]-{1}", sconf, sprop, (e.Conf as IndexConfig).Index);
			else
				reading = string.Format("{0}-{1}", sconf, sprop);

			LastReadingLine = reading;  //for read tracking
			fp.AddLogLine(reading);
		}


		/// <summary>
		/// Write-only. Storing a configurator rebuilds every tab from it, then refreshes the Apply
		/// button and the pending-change list.
		/// </summary>
		public DeviceConfigurator DevConf
		{
			set
			{
				dc = value;

				UpdateConfigs();
				UpdatePanel();
			}
		}
		#endregion

		/// <summary>
		/// Runs when the form first loads, so dc must already be set. For a USB configuration with
		/// any usbExclusion entries, file Load and Save are turned off.
		/// </summary>
		private void DeviceSelrovoConfigForm_Load(object sender, EventArgs e)
		{
			if (IsUsbConfig && dc.usbExclusion.Count > 0)
			{
				btn_Save.Enabled = false;
				btn_Load.Enabled = false;
			}
		}



		/// <summary>
		/// Rebuilds the whole tab tree from dc. Top-level pages are added in a fixed order: basic,
		/// ports, IP with its RAIp group, DNS, VLAN and static MAC tables, rings, radius, IGMP,
		/// SNMP, audio, the ethernet or extension family, EIPI configs, slots, CM, and the table
		/// pages. Null configs and empty lists add no page. At the end, help is requested for the
		/// selected page, so Project must already be set.
		/// </summary>
		private void UpdateConfigs()
		{
			tabControl1.TabPages.Clear();
			// Headers are owner drawn so that tc_DrawItem can show pages whose values differ from
			// their defaults in bold.
			tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
			tabControl1.DrawItem += new DrawItemEventHandler(tc_DrawItem);

			if (dc == null)
				return;

			// Appends the translated product name, dc.Ip.Ip in brackets and the description to the
			// existing caption.
			Text += string.Format(" {0}[{1}] - {2}", Translate.GetEnumString(dc.Basic.Product), dc.Ip.Ip, dc.Basic.Description);

			// If no element was given, one is created from a new device object that carries only
			// the product. The selrovo tabs and the device list dialog need an element.
			if (Element == null)
			{
				EthernetIxnerenDevice de = new EthernetIxnerenDevice { Product = dc.Basic.Product };
				Element = IxnerenElement.CreateIxnerenElement(de);
			}



			#region explicit device config

			AddConfig(dc.Basic);

			// Each port gets its own inner tab control named "Port". It holds one page for each
			// property whose type derives from PortBaseConfig; null properties are skipped.
			if (dc.Ports != null)
				if (dc.Ports.Count > 0)
				{
					TabControl tc = AddTabControl(tabControl1, "Ports", ConfigStrings.Ports);
					tc.Name = "Ports";
					tc.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);



					for (int i = 0; i < dc.Ports.Count; i++)
					{
						// The port page title is the port's PortName.
						string text = string.Format("{0}", ((IPortConfig)dc.Ports[i]).PortName);
						TabControl tcp = AddTabControl(tc, text, text);
						tcp.Name = "Port";
						tcp.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

						PropertyInfo[] pis = dc.Ports[i].GetType().GetProperties();
						foreach (PropertyInfo pi in pis)
						{
							if (!pi.PropertyType.IsSubclassOf(typeof(PortBaseConfig)))
								continue;
							BaseConfig b = (BaseConfig)pi.GetValue(dc.Ports[i], null);
							if (b == null)
								continue;
							AddTabPage(tcp, b);
						}
					}
				}

			// AddRAIpTable appends to the last page, so it must follow AddConfig(dc.Ip) to land on
			// the IP page.
			AddConfig(dc.Ip);
			AddRAIpTable(tabControl1);
			AddConfig(dc.Dns);

			// Table pages take BaseConfig arrays, so each typed list is copied into bcc first. An
			// empty list adds no page.
			List<BaseConfig> bcc = new List<BaseConfig>();
			for (int i = 0; i < dc.Vlan.Count; i++)
			{
				bcc.Add(dc.Vlan[i]);
			}
			AddTabPageTable(tabControl1, bcc.ToArray(), "Vlan", ConfigStrings.Vlan);

			bcc = new List<BaseConfig>();
			for (int i = 0; i < dc.StaticMac.Count; i++)
			{
				bcc.Add(dc.StaticMac[i]);
			}
			AddTabPageTable(tabControl1, bcc.ToArray(), "StaticMac", ConfigStrings.StaticMac6097Config);

			// Ring pages are titled from the index plus one, so Index 0 becomes "RING1".
			AddConfig(dc.Ring);
			if (dc.Rings != null)
			{
				TabControl tcr = AddTabControl(tabControl1, "Rings", ConfigStrings.RingIxnerenConfig);
				tcr.Name = ConfigStrings.RingIxnerenConfig;
				tcr.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
				for (int i = 0; i < dc.Rings.Count; i++)
				{
					AddTabPage(tcr, dc.Rings[i]);
					tcr.TabPages[i].Text = string.Format("{0}{1}", "RING", dc.Rings[i].Index + 1);
				}
			}

			AddConfig(dc.Radius);
			AddConfig(dc.Igmp);
			AddConfig(dc.Snmp);

			AddTabAudio(tabControl1, dc);

			// isEth keeps the later top-level bus, SMTP, SNTP and table pages, and isEthBus skips
			// the ETH list. From version 31 on, the Lan485Mini clears isEth, and the Lan232Mini
			// clears isEth and sets isEthBus. The two 2G6S116 products and all others keep the
			// defaults.
			bool isEth = true;
			bool isEthBus = false;
			switch (dc.Basic.Product)
			{
				case ProductIxneren.Device2G6S116E:
				case ProductIxneren.Device2G6S116F:
					break;

				case ProductIxneren.DeviceLan485Mini:
					if (dc.Basic.Version >= 31)
						isEth = false;
					break;

				case ProductIxneren.DeviceLan232Mini:
					if (dc.Basic.Version >= 31)
					{
						isEth = false;
						isEthBus = true;
					}
					break;
			}
			// The code takes one of three paths. With an ETH list, it adds pages titled ETH1, ETH2
			// and so on. Otherwise, when more than one EthernetBaseConfig exists, it builds an
			// Extension tab holding the ethernet, bus, IO, trap, SNTP, SMTP, camera, selrovo, TCP,
			// syslog and remap pages, and clears isEth. Otherwise it adds a single ethernet page.
			if (dc.Eths != null && !isEthBus)
			{
				TabControl tce = AddTabControl(tabControl1, "ETH", "ETH");
				tce.Name = ConfigStrings.EthernetLan485Config;
				tce.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
				for (int i = 0; i < dc.Eths.Count; i++)
				{
					AddTabPage(tce, dc.Eths[i]);
					tce.TabPages[i].Text = string.Format("{0}{1}", "ETH", dc.Eths[i].Index + 1);
				}
			}
			else if (dc.Configs.Where(c => c is EthernetBaseConfig).Count() > 1)
			{
				isEth = false;
				TabControl tce = AddTabControl(tabControl1, "EXT", "Extension");
				tce.Name = "CFG";
				tce.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
				foreach (EthernetBaseConfig e in dc.Configs.Where(c => c is EthernetBaseConfig))
				{
					AddTabPage(tce, e);

					// The ETH-BUS title is used only when some ethernet config has an index above
					// zero, and only for the two V31 types. For example, Index 1 gives "ETH-BUS2".
					if (dc.Configs.Where(c => c is EthernetBaseConfig && c is IndexConfig && ((IndexConfig)c).Index > 0).Count() > 0)
					{
						if (e.GetType().Equals(typeof(EthernetMiniLan232V31Config))
							|| e.GetType().Equals(typeof(EthernetMiniLan485V31Config)))
						{
							tce.TabPages[tce.TabPages.Count - 1].Text = string.Format("ETH-BUS{0}", e.Index + 1);

						}
					}
				}

				// Bus pages come from dc.Buses and are titled BUS1, BUS2 and so on. If that list
				// is null, every BusBaseConfig in dc.Configs is added instead, each titled plain
				// "BUS".
				if (dc.Buses != null)
				{
					for (int i = 0; i < dc.Buses.Count; i++)
					{
						AddTabPage(tce, dc.Buses[i]);
						tce.TabPages[tce.TabPages.Count - 1].Text = string.Format("{0}{1}", "BUS", dc.Buses[i].Index + 1);

					}
				}
				else
				{
					foreach (BusBaseConfig bb in dc.Configs.Where(c => c is BusBaseConfig))
					{
						AddTabPage(tce, bb);
						tce.TabPages[tce.TabPages.Count - 1].Text = string.Format("BUS");
					}
				}

				AddTabIn(tce, dc);
				AddTabOut(tce, dc);
				AddTabTrap(tce, dc);

				// SNTP is added here directly, not through AddConfig, so that its title can be set
				// from the translated type name.
				BaseConfig bc;
				bc = dc.Sntp;
				if (bc != null)
				{
					AddTabPage(tce, bc);
					tce.TabPages[tce.TabPages.Count - 1].Text = Translate.GetConfigString(bc.GetType().Name);
				}
				AddTabSmtp(tce, dc);

				AddTabWdg(tce, dc);
				AddTabCam(tce, dc);

				AddTabSelrovo(tce, dc);

				AddTabTcpConn(tce, dc);

				AddTabSyslog(tce, dc);

				AddTabRemap(tce, dc);
			}
			else
			{
				AddConfig(dc.Ethernet);
			}

			// The top-level bus, SMTP and SNTP pages are added only when the extension tab did not
			// take them.
			if (isEth)
			{
				AddConfig(dc.Bus);

				if (dc.Buses != null)
				{
					TabControl tcb = AddTabControl(tabControl1, "BUS", "BUS");
					tcb.Name = ConfigStrings.BusE20Config;
					tcb.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
					for (int i = 0; i < dc.Buses.Count; i++)
					{
						AddTabPage(tcb, dc.Buses[i]);
						tcb.TabPages[i].Text = string.Format("{0}{1}", "BUS", dc.Buses[i].Index + 1);
					}
				}

				AddConfig(dc.Smtp);

				AddConfig(dc.Sntp);
			}

			// Each EipiBaseConfig gets its own top-level page.
			foreach (EipiBaseConfig ds in dc.Configs.OfType<EipiBaseConfig>())
			{
				AddConfig(ds);
			}

			if (dc.Slots != null)
			{
				bcc = new List<BaseConfig>();
				for (int i = 0; i < dc.Slots.Count; i++)
				{
					bcc.Add(dc.Slots[i]);
				}
				AddTabPageTable(tabControl1, bcc.ToArray(), "Slots", "Slots");
			}

			if (dc.Cm != null)
			{
				TabControl tcc = AddTabControl(tabControl1, "CM", "CM");
				tcc.Name = "CM";
				tcc.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
				for (int i = 0; i < dc.Cm.Count; i++)
				{
					AddTabPage(tcc, dc.Cm[i]);
					tcc.TabPages[i].Text = string.Format("{0}{1}", "CM", dc.Cm[i].Index + 1);

				}
			}

			// Table pages for IP watch, inputs, outputs, segments and remaps, plus the output
			// remap page, are added only while isEth is still set.
			if (isEth)
			{
				bcc = new List<BaseConfig>();
				for (int i = 0; i < dc.IpWatch.Count; i++)
				{
					bcc.Add(dc.IpWatch[i]);
				}
				AddTabPageTable(tabControl1, bcc.ToArray(), "IpWatch", ConfigStrings.IpWatch);

				bcc = new List<BaseConfig>();
				for (int i = 0; i < dc.Inputs.Count; i++)
				{
					bcc.Add(dc.Inputs[i]);
				}
				AddTabPageTable(tabControl1, bcc.ToArray(), "Inputs", ConfigStrings.Inputs);
				bcc = new List<BaseConfig>();
				for (int i = 0; i < dc.Outputs.Count; i++)
				{
					bcc.Add(dc.Outputs[i]);
				}
				AddTabPageTable(tabControl1, bcc.ToArray(), "Outputs", ConfigStrings.Outputs);

				bcc = new List<BaseConfig>();
				for (int i = 0; i < dc.Segments.Count; i++)
				{
					bcc.Add(dc.Segments[i]);
				}
				AddTabPageTable(tabControl1, bcc.ToArray(), "Segments", ConfigStrings.Segments);

				bcc = new List<BaseConfig>();
				for (int i = 0; i < dc.Remap.Count; i++)
				{
					bcc.Add(dc.Remap[i]);
				}
				AddTabPageTable(tabControl1, bcc.ToArray(), "Remaps", ConfigStrings.Remaps);
				AddConfig(dc.OutputRemap);
			}


			#endregion


			#region general access

			// The general handlers are attached last, after all pages exist. The direct call sends
			// the help request for the page selected at start.
			tabControl1.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

			dc.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(dc_PropertyChanged);
			tc_SelectedIndexChanged(tabControl1, null);

			#endregion
		}

		private void tabControl1_TabIndexChanged(object sender, EventArgs e)
		{
		}


		#region configs events

		/// <summary>
		/// Any property change on the configurator refreshes the Apply button and the pending list.
		/// </summary>
		private void dc_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			UpdatePanel();
		}
		/// <summary>
		/// Apply is enabled only when online and changes are pending. The list shows one line per
		/// changed property in dc.CacheUpdate, whose outer key is a config Key; Single requires
		/// exactly one config with that key. Invalidate(true) repaints the nested headers so that
		/// bolding follows the new state.
		/// </summary>
		private void UpdatePanel()
		{
			btn_Apply.Enabled = (!IsOffline) && dc.IsChanged;

			#region panel
			listBox1.Items.Clear();
			foreach (KeyValuePair<string, Dictionary<string, object>> ccu in dc.CacheUpdate)
			{
				foreach (KeyValuePair<string, object> ius in dc.CacheUpdate[ccu.Key])
				{
					BaseConfig content = dc.Configs.Where(q => q.Key.Equals(ccu.Key)).Single();
					string sconf = Rensatix.Resources.Translate.GetConfigString(content.GetType().Name);
					string sprop = Rensatix.Resources.Translate.GetConfigPropertyString(content.GetType().Name, ius.Key);

					// Index configs show their index, port configs their port name (for example
					// "Config[P1]-Property"), and others just "Config-Property".
					if (content is IndexConfig)
						listBox1.Items.Add(string.Format("{0}[{2}]-{1}", sconf, sprop, (content as IndexConfig).Index));
					else if (content is PortBaseConfig)
						listBox1.Items.Add(string.Format("{0}[{2}]-{1}", sconf, sprop, (content as PortBaseConfig).PortName));
					else
						listBox1.Items.Add(string.Format("{0}-{1}", sconf, sprop));
				}
			}
			#endregion
			tabControl1.Invalidate(true);
		}

		#endregion


		#region panel branches

		/// <summary>
		/// Adds a top-level page for a config and ignores null.
		/// </summary>
		private void AddConfig(BaseConfig c)
		{
			if (c == null)
				return;
			AddTabPage(tabControl1, c);
		}



		/// <summary>
		/// Adds a page named tname with text txt to tc. It returns a new owner-drawn tab control
		/// filling that page, into which callers put sub-pages. Callers rename the returned
		/// control, because its name is what help requests carry.
		/// </summary>
		private TabControl AddTabControl(TabControl tc, string tname, string txt)
		{
			TabPage tp = new TabPage();
			tp.BackColor = Color.FromArgb(189, 222, 202);
			tp.AutoScroll = false;
			tp.Name = tname;
			tp.Text = txt;

			TabControl tcp = new TabControl();
			tcp.Dock = DockStyle.Fill;
			tcp.DrawMode = TabDrawMode.OwnerDrawFixed;
			tcp.DrawItem += new DrawItemEventHandler(tc_DrawItem);

			tp.Controls.Add(tcp);

			tc.TabPages.Add(tp);
			return tcp;
		}
		#region tabpanel events

		/// <summary>
		/// Used on tab controls whose pages each hold a nested tab control. It sends a help request
		/// with the nested control's name and its selected page name. Only the first child control
		/// is checked; if that is not a tab control, nothing is sent.
		/// </summary>
		private void tc_PageSelectedIndexChanged(object sender, EventArgs e)
		{
			if (sender is TabControl)
				foreach (Control c in (sender as TabControl).SelectedTab.Controls)
				{
					if (!(c is TabControl))
						break;
					TabControl tc = (TabControl)c;
					TabPageSelectedReq hr = new TabPageSelectedReq(tc.Name, tc.SelectedTab.Name);
					Project.CallHelpRequest(hr);
					break;
				}
		}
		/// <summary>
		/// Descends through nested tab controls on the selected page until it reaches a page
		/// without one. It then sends a help request with that innermost control's name and page
		/// name; for example, a port's control page sends ("Port", "PortControlBaseConfig").
		/// </summary>
		private void tc_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (sender is TabControl)
			{
				TabControl tc = (TabControl)sender;

				TabControl ctl = tc.SelectedTab.Controls.OfType<TabControl>().FirstOrDefault<TabControl>();
				if (ctl != null)
					tc_SelectedIndexChanged(ctl, e);
				else
				{
					TabPageSelectedReq hr = new TabPageSelectedReq(tc.Name, tc.SelectedTab.Name);
					Project.CallHelpRequest(hr);
				}
			}
		}
		/// <summary>
		/// On reaching a selrovo event or action table page, refills each DeviceId combo on that
		/// tab control from selrovo_items while keeping its current value, so ids added since the
		/// page was built appear. Controls.Find searches descendants by control name.
		/// </summary>
		private void tc_SelrovoIndexChanged(object sender, EventArgs e)
		{
			if (sender is TabControl)
			{
				TabControl tc = (TabControl)sender;

				if (tc.SelectedTab.Name == "SelrovoEventTableConfig" || tc.SelectedTab.Name == "SelrovoActionTableConfig")
				{
					foreach (Control c in tc.Controls.Find("ComboValueControl", true))
					{
						ComboValueControl cmb = (ComboValueControl)c;

						if (cmb.Parser != ComboParserType.DeviceId)
							continue;

						object val = cmb.Value;
						cmb.ClearList();
						cmb.CreateList(cmb.Parser, selrovo_items);
						cmb.Value = val;
					}
				}
			}
		}
		/// <summary>
		/// Draws a tab header centred and unwrapped. The text is bold when any value control on the
		/// page, at any depth, is not at its default, and the header is filled with the page colour
		/// when selected.
		/// </summary>
		private void tc_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			Font tabFont = e.Font;
			string strTitle = (sender as TabControl).TabPages[e.Index].Text;
			StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);
			drawFormat.Alignment = StringAlignment.Center;
			drawFormat.LineAlignment = StringAlignment.Center;

			Brush fontBrush = Brushes.Black;
			if (!HasControlDefaultValues((sender as TabControl).TabPages[e.Index].Controls))
			{
				tabFont = new Font(e.Font, FontStyle.Bold);
			}

			if ((e.State & DrawItemState.Selected) > 0)
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(189, 222, 202)), e.Bounds);

			e.Graphics.DrawString(strTitle, tabFont, fontBrush, e.Bounds, drawFormat);
		}
		/// <summary>
		/// Depth-first check of a control tree. It returns false at the first ValueControl whose
		/// IsDefault is false, and true for an empty collection.
		/// </summary>
		private bool HasControlDefaultValues(Control.ControlCollection cc)
		{
			foreach (Control c in cc)
			{
				if (c is ValueControl)
				{
					if (!(c as ValueControl).IsDefault)
					{
						return false;
					}
				}
				if (!HasControlDefaultValues(c.Controls))
					return false;
			}
			return true;
		}
		#endregion


		/// <summary>
		/// Adds all RAIpBaseConfig items as one group box on the last page of tc, one row per item.
		/// Only IpAddr and bool properties are shown, each labelled with the property text and the
		/// item's 1-based position. The group is added only when that page's first control is a
		/// FlowLayoutPanel.
		/// </summary>
		private void AddRAIpTable(TabControl tc)
		{
			var tcs = from c in dc.Configs
					  where c is RAIpBaseConfig
					  select c;

			if (tcs.Count() > 0)
			{
				FlowLayoutPanel flp = new FlowLayoutPanel();
				if (tc.TabPages[tc.TabPages.Count - 1].Controls[0] is FlowLayoutPanel)
					flp = (FlowLayoutPanel)tc.TabPages[tc.TabPages.Count - 1].Controls[0];

				FlowLayoutPanel f;
				f = new FlowLayoutPanel();
				// The group is 50 narrower than the host panel and centred; for a 300-wide panel
				// it is 250 wide at x = 150 - 125 = 25.
				f.Size = new Size(flp.Size.Width - 50, 0);
				f.Location = new Point(flp.Size.Width / 2 - f.Size.Width / 2, 15);
				f.AutoSize = true;
				f.FlowDirection = FlowDirection.TopDown;


				int counter = 0;
				foreach (BaseConfig c in tcs)
				{
					counter++;

					FlowLayoutPanel f1;
					f1 = new FlowLayoutPanel();
					f1.Size = new Size(f.Size.Width - 50, 0);
					f1.Location = new Point(f.Size.Width / 2 - f.Size.Width / 2, 15);
					f1.AutoSize = true;
					f1.FlowDirection = FlowDirection.LeftToRight;

					// Rows auto-size first; once a row's handle exists, rowflp_HandleCreated fixes
					// its size and widens it.
					f1.HandleCreated += new EventHandler(rowflp_HandleCreated);


					foreach (PropertyInfo pinfo in c.GetType().GetProperties())
					{
						if (pinfo.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
							continue;

						ValueControl vc = null;

						object val = pinfo.GetValue(c, null);

						if (pinfo.PropertyType.Equals(typeof(IpAddr)))
						{
							vc = new TextValueControl(TextValueType.IpAddr);
						}
						else if (pinfo.PropertyType.Equals(typeof(bool)))
						{
							vc = new BoolValueControl();
							vc.Margin = new Padding(3, 15, 3, 3);
						}
						else
							continue;

						vc.Description = string.Format("{0} {1}",
							Translate.GetConfigPropertyString(c.GetType().Name, pinfo.Name),
							counter);
						vc.Value = val;
						// Value and default start equal, so the control counts as default until it
						// is edited.
						vc.ValueDefault = val;

						vc.ReadOnly = (pinfo.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0);

						vc.TagConfig = c;
						vc.TagPropName = pinfo.Name;

						vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);

						// Every editor is recorded in vcs so that Apply and loads can reach it.
						vcs.Add((IValueConfig)vc);

						f1.Controls.Add(vc);

					}

					f.Controls.Add(f1);
				}

				GroupBox gb = new GroupBox();
				gb.Text = Translate.GetConfigString(tcs.First().GetType().Name);
				gb.AutoSize = true;
				gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
				gb.Controls.Add(f);

				if (tc.TabPages[tc.TabPages.Count - 1].Controls[0] is FlowLayoutPanel)
					flp.Controls.Add(gb);

			}
		}
		/// <summary>
		/// Freezes a row's auto-sized size and adds 50 to its width; for example, 400x30 becomes
		/// 450x30 with AutoSize off.
		/// </summary>
		private void rowflp_HandleCreated(object sender, EventArgs e)
		{
			if (sender is FlowLayoutPanel)
			{
				FlowLayoutPanel f = (FlowLayoutPanel)sender;
				Size si = f.Size;
				f.AutoSize = false;
				f.Size = new Size(si.Width + 50, si.Height);
			}
		}

		/// <summary>
		/// Builds a "Remap" page with 64 row controls labelled "#01" to "#64", since D2 pads the
		/// number to two digits. Every row is bound to dc.RemDev.
		/// </summary>
		private void AddTabRemap(TabControl tc)
		{
			TabPage tp = new TabPage();
			tp.BackColor = Color.FromArgb(189, 222, 202);
			tp.AutoScroll = true;
			tp.Text = "Remap";

			FlowLayoutPanel f = new FlowLayoutPanel();
			f.Size = new Size(tc.Size.Width - 50, 0);
			f.Location = new Point(tc.Size.Width / 2 - f.Size.Width / 2, 0);
			f.AutoSize = true;
			f.FlowDirection = FlowDirection.TopDown;

			for (int i = 0; i < 64; i++)
			{
				Rem_RowControl rem = new Rem_RowControl();
				rem.LineName = string.Format("#{0:D2}", i + 1);
				rem.RemapDevice = dc.RemDev;

				f.Controls.Add(rem);
			}

			tp.Controls.Add(f);

			tc.TabPages.Add(tp);
		}


		/// <summary>
		/// Adds no tab when there are no InputDigConfig items. Otherwise it adds an IN tab with the
		/// digital input page, then an InputEzsConfig page if any such items exist.
		/// </summary>
		private void AddTabIn(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<InputDigConfig>().Count() == 0)
				return;
			TabControl tch = AddTabControl(tcm, "IN", "IN");
			tch.Name = "CFG";
			tch.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			AddTableFlow(tch, dc.Configs.OfType<InputDigConfig>().ToArray());
			AddTableFlow(tch, dc.Configs.OfType<InputEzsConfig>().ToArray());
		}
		/// <summary>
		/// OUT tab, only when OutputDigConfig items exist.
		/// </summary>
		private void AddTabOut(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<OutputDigConfig>().Count() == 0)
				return;
			TabControl tc = AddTabControl(tcm, "OUT", "OUT");
			tc.Name = "CFG";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			AddTableFlow(tc, dc.Configs.OfType<OutputDigConfig>().ToArray());
		}
		/// <summary>
		/// No wrapper tab is used: IP watch items become a page directly in tcm, and AddTableFlow
		/// adds nothing for an empty array.
		/// </summary>
		private void AddTabWdg(TabControl tcm, DeviceConfigurator dc)
		{
			AddTableFlow(tcm, dc.Configs.OfType<IpWatchBaseConfig>().ToArray());
		}

		/// <summary>
		/// SMTP tab holding the main SMTP page, the logger config, then the address and line
		/// tables. SingleOrDefault throws if more than one logger config exists, and AddTabPage
		/// ignores a missing one.
		/// </summary>
		private void AddTabSmtp(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Smtp == null)
				return;
			TabControl tc = AddTabControl(tcm, "SMTP", "SMTP");
			tc.Name = "CFG";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			AddTabPage(tc, dc.Smtp);
			AddTabPage(tc, dc.Configs.OfType<SmtpLoggerBaseConfig>().SingleOrDefault());
			AddTableFlow(tc, dc.Configs.OfType<SmtpAddressesBaseConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<SmtpLineConfig>().ToArray());
		}

		/// <summary>
		/// CAM tab, only when basic camera items exist, with one page each for the basic, text and
		/// URL tables.
		/// </summary>
		private void AddTabCam(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<CameraBasicTableConfig>().Count() == 0)
				return;
			TabControl tc = AddTabControl(tcm, "CAM", "CAM");
			tc.Name = "CFG";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			AddTableFlow(tc, dc.Configs.OfType<CameraBasicTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<CameraTextTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<CameraUrlTableConfig>().ToArray());
		}

		/// <summary>
		/// Order matters here. The combo lists and selrovo_items are filled before any table page
		/// is built, because AddFlowInside hands selrovo_cmbin and selrovo_cmbout to the row
		/// controls. The tab gets two handlers, one for help requests and one for refreshing the
		/// combos.
		/// </summary>
		private void AddTabSelrovo(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<SelrovoBaseConfig>().Count() == 0)
				return;
			TabControl tc = AddTabControl(tcm, "SELROVO", "SELROVO");
			tc.Name = "SELROVO";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			tc.SelectedIndexChanged += new EventHandler(tc_SelrovoIndexChanged);

			selrovo_cmbin = SelrovoRowIoControl.CreateIn(Project, Element);
			selrovo_cmbout = SelrovoRowIoControl.CreateOut(Project, Element);
			Selrovo_AddNewDevices(dc.Configs.OfType<SelrovoEventTableConfig>().ToArray());
			Selrovo_AddNewDevices(dc.Configs.OfType<SelrovoActionTableConfig>().ToArray());

			AddTabPage(tc, dc.Configs.OfType<SelrovoBaseConfig>().SingleOrDefault());
			AddTabPage(tc, dc.Configs.OfType<SelrovoDevicesBaseConfig>().SingleOrDefault());

			AddTableFlow(tc, dc.Configs.OfType<SelrovoEventTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<SelrovoEventV01Config>().ToArray());

			AddTableFlow(tc, dc.Configs.OfType<SelrovoActionTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<SelrovoActionV01Config>().ToArray());
		}
		/// <summary>
		/// Adds each action row's IdDev to selrovo_items with an empty product, unless the id is
		/// already there. Repeats within aa therefore collapse to one entry.
		/// </summary>
		private void Selrovo_AddNewDevices(SelrovoActionTableConfig[] aa)
		{
			if (aa == null)
				return;


			foreach (SelrovoActionTableConfig m in aa)
			{
				if (selrovo_items.Where(q => q.IdDev == m.IdDev).Count() > 0)
					continue;

				Selrovo_DeviceItem i = new Selrovo_DeviceItem { IdDev = m.IdDev, DevProduct = "" };
				selrovo_items.Add(i);
			}


		}
		/// <summary>
		/// Same as the action overload, for event rows.
		/// </summary>
		private void Selrovo_AddNewDevices(SelrovoEventTableConfig[] aa)
		{
			if (aa == null)
				return;



			foreach (SelrovoEventTableConfig m in aa)
			{
				if (selrovo_items.Where(q => q.IdDev == m.IdDev).Count() > 0)
					continue;

				Selrovo_DeviceItem i = new Selrovo_DeviceItem { IdDev = m.IdDev, DevProduct = "" };
				selrovo_items.Add(i);

			}
		}

		/// <summary>
		/// One page per config in dc.AudioBase, under a tab that is shown only when dc.Configs
		/// contains an AudioBaseConfig.
		/// </summary>
		private void AddTabAudio(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<AudioBaseConfig>().Count() == 0)
				return;
			TabControl tc = AddTabControl(tcm, "AUDIO", "AUDIO");
			tc.Name = "AUDIO";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			foreach (AudioBaseConfig a in dc.AudioBase)
			{
				AddTabPage(tc, a);
			}
		}
		/// <summary>
		/// TCP tab, only when TcpConnEventBaseConfig items exist.
		/// </summary>
		private void AddTabTcpConn(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<TcpConnEventBaseConfig>().Count() == 0)
				return;
			TabControl tc = AddTabControl(tcm, "TCP", "TCP");
			tc.Name = "CFG";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			AddTableFlow(tc, dc.Configs.OfType<TcpConnEventBaseConfig>().ToArray());
		}

		/// <summary>
		/// A single syslog page placed directly in tcm. More than one SyslogBaseConfig makes
		/// SingleOrDefault throw.
		/// </summary>
		private void AddTabSyslog(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<SyslogBaseConfig>().Count() == 0)
				return;
			AddTabPage(tcm, dc.Configs.OfType<SyslogBaseConfig>().SingleOrDefault());
		}

		/// <summary>
		/// The TRAPS tab exists only when DstIpTrapConfig items exist. Each trap table type with
		/// items gets a page, the single temperature, voltage and USB configs get pages when
		/// present, and destination IPs come last.
		/// </summary>
		private void AddTabTrap(TabControl tcm, DeviceConfigurator dc)
		{
			if (dc.Configs.OfType<DstIpTrapConfig>().Count() == 0)
				return;
			TabControl tc = AddTabControl(tcm, "TRAPS", "TRAPS");
			tc.Name = "CFG";
			tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
			AddTableFlow(tc, dc.Configs.OfType<DiginTrapTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<TamperTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<EzsinTrapTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<EzsinAllTrapTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<PortTrapTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<PortTrapTableConfigV50>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<RingTrapTableConfig>().ToArray());
			AddTableFlow(tc, dc.Configs.OfType<IpWatchTrapTableConfig>().ToArray());

			AddTabPage(tc, dc.Configs.OfType<TemperatureTrapConfig>().SingleOrDefault());
			AddTabPage(tc, dc.Configs.OfType<TemperatureTrapConfigV49>().SingleOrDefault());
			AddTabPage(tc, dc.Configs.OfType<VoltageTrapConfig>().SingleOrDefault());
			AddTabPage(tc, dc.Configs.OfType<VoltageTrapConfigV49>().SingleOrDefault());
			AddTabPage(tc, dc.Configs.OfType<UsbStatusTrapConfig>().SingleOrDefault());

			AddTableFlow(tc, dc.Configs.OfType<DstIpTrapConfig>().ToArray());
		}

		/// <summary>
		/// Remap table page placed directly in tcm; nothing is added when the list is empty.
		/// </summary>
		private void AddTabRemap(TabControl tcm, DeviceConfigurator dc)
		{
			AddTableFlow(tcm, dc.Configs.OfType<RemapTable2Config>().ToArray());
		}


		#endregion



		#region flows

		/// <summary>
		/// Builds one page named after the first item's type, with each item as a titled group box
		/// in a top-down flow. The title comes from the item's own name property, chosen by type,
		/// and falls back to its Key. An empty array adds nothing.
		/// </summary>
		private void AddTableFlow(TabControl tc, IndexConfig[] lst)
		{
			if (lst.Length == 0)
				return;

			TabPage tp = new TabPage();
			tp.BackColor = Color.FromArgb(189, 222, 202);
			tp.AutoScroll = true;
			tp.Name = lst[0].GetType().Name;
			if (lst[0].GetType().IsSubclassOf(typeof(IpWatchBaseConfig)))
			{
				tp.Text = "IP Watchdog";
			}
			else
			{
				tp.Text = Translate.GetConfigString(lst[0].GetType().Name);
			}
			tp.Text = " " + tp.Text + " ";

			FlowLayoutPanel flp = new FlowLayoutPanel();
			flp.Size = new Size(tc.Size.Width - 50, 0);
			flp.Location = new Point(tc.Size.Width / 2 - flp.Size.Width / 2, 0);
			flp.AutoSize = true;
			flp.FlowDirection = FlowDirection.TopDown;

			for (int i = 0; i < lst.Length; i++)
			{
				string classname = lst[i].Key;
				Type t = lst[i].GetType();

				if (t.IsSubclassOf(typeof(TrapTableBaseConfig)))
				{
					TrapTableBaseConfig ctl = (TrapTableBaseConfig)lst[i];
					classname = string.Format("{0}", ctl.TrapName, ctl.Index);
				}
				else if (t.Equals(typeof(InputEzsConfig)))
				{
					InputEzsConfig ctl = (InputEzsConfig)lst[i];
					classname = string.Format("{0}", ctl.EzsName);
				}
				else if (t.Equals(typeof(InputDigConfig)))
				{
					InputDigConfig ctl = (InputDigConfig)lst[i];
					classname = string.Format("{0}", ctl.DigName);
				}
				else if (t.Equals(typeof(OutputDigConfig)))
				{
					OutputDigConfig ctl = (OutputDigConfig)lst[i];
					classname = string.Format("{0}", ctl.DigName);
				}
				else if (t.Equals(typeof(SmtpLineConfig)))
				{
					SmtpLineConfig ctl = (SmtpLineConfig)lst[i];
					classname = string.Format("{0}", ctl.LineName);
				}
				else if (t.IsSubclassOf(typeof(SmtpAddressesBaseConfig)))
				{
					SmtpAddressesBaseConfig ctl = (SmtpAddressesBaseConfig)lst[i];
					classname = string.Format("{0}", ctl.LineName);
				}
				else if (t.Equals(typeof(RemapTable2Config)))
				{
					RemapTable2Config ctl = (RemapTable2Config)lst[i];
					classname = string.Format("{0}", ctl.LineName);
				}
				else if (t.Equals(typeof(CameraBasicTableConfig)))
				{
					CameraBasicTableConfig ctl = (CameraBasicTableConfig)lst[i];
					classname = string.Format("{0}", ctl.CameraName);
				}
				else if (t.Equals(typeof(CameraTextTableConfig)))
				{
					CameraTextTableConfig ctl = (CameraTextTableConfig)lst[i];
					classname = string.Format("{0}", ctl.CameraName);
				}
				else if (t.Equals(typeof(CameraUrlTableConfig)))
				{
					CameraUrlTableConfig ctl = (CameraUrlTableConfig)lst[i];
					classname = string.Format("{0}", ctl.CameraName);
				}
				else if (t.IsSubclassOf(typeof(SelrovoTableBaseConfig)))
				{
					SelrovoTableBaseConfig ctl = (SelrovoTableBaseConfig)lst[i];
					classname = string.Format("{0}", ctl.SelrovoName);
				}
				else if (t.IsSubclassOf(typeof(TcpConnEventBaseConfig)))
				{
					TcpConnEventBaseConfig ctl = (TcpConnEventBaseConfig)lst[i];
					classname = string.Format("{0}", ctl.Name);
				}
				else if (t.IsSubclassOf(typeof(IpWatchBaseConfig)))
				{
					IpWatchBaseConfig ctl = (IpWatchBaseConfig)lst[i];
					// For example, PortName "P3" with Index 0 gives "P3 - <translated type>[1]";
					// an empty PortName gives "<translated type>[1]".
					if (ctl.PortName.Length > 0)
					{
						classname = string.Format("{2} - {0}[{1}]", Translate.GetConfigString(lst[i].GetType().Name), ctl.Index + 1, ctl.PortName);
					}
					else
					{
						classname = string.Format("{0}[{1}]", Translate.GetConfigString(lst[i].GetType().Name), ctl.Index + 1);
					}
				}

				AddFlowInside(flp, lst[i], classname);
			}

			tp.Controls.Add(flp);

			tc.TabPages.Add(tp);
		}
		/// <summary>
		/// Builds one scrollable page for a config from its public properties by reflection.
		/// ValueButton properties become buttons, and bool, MultiBools, enum, string, IpAddr,
		/// IpMask and int properties get typed editors; other types and hidden properties are
		/// skipped. Each editor starts with value and default equal, is tagged with its config and
		/// property, and reports to vc_ValueChanged.
		/// </summary>
		private void AddTabPage(TabControl tc, BaseConfig c)
		{
			if (c == null)
				return;
			TabPage tp = new TabPage();
			tp.BackColor = Color.FromArgb(189, 222, 202);
			tp.AutoScroll = true;
			// Port sub-configs are named by their base class, not their own type. Pages on every
			// port therefore carry the same name and title whatever the concrete version.
			if (c is PortControlBaseConfig)
			{
				tp.Name = typeof(PortControlBaseConfig).Name;
				tp.Text = Translate.GetConfigString(typeof(PortControlBaseConfig).Name);
			}
			else if (c is PortVlanBaseConfig)
			{
				tp.Name = typeof(PortVlanBaseConfig).Name;
				tp.Text = Translate.GetConfigString(typeof(PortVlanBaseConfig).Name);
			}
			else if (c is PortAtuBaseConfig)
			{
				tp.Name = typeof(PortAtuBaseConfig).Name;
				tp.Text = Translate.GetConfigString(typeof(PortAtuBaseConfig).Name);
			}
			else if (c is PortPriorityBaseConfig)
			{
				tp.Name = typeof(PortPriorityBaseConfig).Name;
				tp.Text = Translate.GetConfigString(typeof(PortPriorityBaseConfig).Name);
			}
			else if (c is PortPoeBaseConfig)
			{
				tp.Name = typeof(PortPoeBaseConfig).Name;
				tp.Text = Translate.GetConfigString(typeof(PortPoeBaseConfig).Name);
			}
			else
			{
				tp.Name = c.GetType().Name;
				tp.Text = Translate.GetConfigString(c.GetType().Name);
			}

			// The panel is 50 narrower than tc and centred; for tc 357 wide, it is 307 wide at x =
			// 178 - 153 = 25.
			FlowLayoutPanel flp = new FlowLayoutPanel();
			flp.Size = new Size(tc.Size.Width - 50, 0);
			flp.Location = new Point(tc.Size.Width / 2 - flp.Size.Width / 2, 0);
			flp.AutoSize = true;
			flp.FlowDirection = FlowDirection.TopDown;


			foreach (PropertyInfo pinfo in c.GetType().GetProperties())
			{
				// Button properties get no value control and are not recorded in vcs. Clicks go to
				// bc_MyClick with the attribute's ButtonEnum.
				if (pinfo.GetCustomAttributes(typeof(ValueButtonAttribute), true).Length > 0)
				{
					ButtonControl bc;
					bc = new ButtonControl();
					bc.SetDescription(Translate.GetConfigPropertyString(c.GetType().Name, pinfo.Name));
					bc.MyClick += new EventHandler(bc_MyClick);
					bc.MyConfig = c;
					bc.ButtonEnum = ((ValueButtonAttribute)pinfo.GetCustomAttributes(typeof(ValueButtonAttribute), true)[0]).ButtonEnum;

					flp.Controls.Add(bc);

					continue;
				}
				if (pinfo.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
					continue;

				ValueControl vc = null;

				object val = pinfo.GetValue(c, null);
				if (pinfo.PropertyType.Equals(typeof(bool)))
				{
					vc = new BoolValueControl();
				}
				else if (pinfo.PropertyType.Equals(typeof(MultiBools)))
				{
					vc = new MultiBoolValueControl((MultiBools)val);
				}
				else if (pinfo.PropertyType.IsEnum)
				{
					// Enums marked with ValueRadioButton get radio buttons; other enums get the
					// enum editor.
					if (pinfo.GetCustomAttributes(typeof(ValueRadioButtonAttribute), true).Length > 0)
						vc = new EnumRadioValueControl(pinfo.PropertyType);
					else
						vc = new EnumValueControl(pinfo.PropertyType);
				}
				else if (pinfo.PropertyType.Equals(typeof(string)))
				{
					vc = new TextValueControl();
				}
				else if (pinfo.PropertyType.Equals(typeof(IpAddr)))
				{
					vc = new TextValueControl(TextValueType.IpAddr);
				}
				else if (pinfo.PropertyType.Equals(typeof(IpMask)))
				{
					vc = new TextValueControl(TextValueType.IpMask);
				}
				else if (pinfo.PropertyType.Equals(typeof(int)))
				{
					// Int editors take hex display, minimum, maximum, decimal places and step from
					// attributes when present. ValUpdate is called after all of these are set.
					IntValueControl iv = new IntValueControl();
					if (pinfo.GetCustomAttributes(typeof(ValueShowHexAttribute), true).Length > 0)
					{
						iv.HexDisplay = true;
					}
					if (pinfo.GetCustomAttributes(typeof(ValueMinValueAttribute), true).Length > 0)
					{
						ValueMinValueAttribute ca = (ValueMinValueAttribute)pinfo.GetCustomAttributes(typeof(ValueMinValueAttribute), true)[0];
						iv.MinVal = ca.MinValue;
					}
					if (pinfo.GetCustomAttributes(typeof(ValueMaxValueAttribute), true).Length > 0)
					{
						ValueMaxValueAttribute ca = (ValueMaxValueAttribute)pinfo.GetCustomAttributes(typeof(ValueMaxValueAttribute), true)[0];
						iv.MaxVal = ca.MaxValue;
					}
					if (pinfo.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true).Length > 0)
					{
						ValueDecimalPointAttribute ca = (ValueDecimalPointAttribute)pinfo.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true)[0];
						iv.DecPoint = ca.DecimalPlaces;
					}
					if (pinfo.GetCustomAttributes(typeof(ValueIncValueAttribute), true).Length > 0)
					{
						ValueIncValueAttribute ca = (ValueIncValueAttribute)pinfo.GetCustomAttributes(typeof(ValueIncValueAttribute), true)[0];
						iv.IncVal = ca.IncValue;
					}
					iv.ValUpdate();
					vc = iv;
				}
				else
					continue;

				vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pinfo.Name);
				vc.Value = val;
				vc.ValueDefault = val;

				vc.ReadOnly = (pinfo.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0);

				vc.TagConfig = c;
				vc.TagPropName = pinfo.Name;

				vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);

				vcs.Add((IValueConfig)vc);

				flp.Controls.Add(vc);


				// Registers the controls that cross-field rules need, under keys that let
				// vc_ValueChanged tell the families apart. The bus version uses "TcpPortBus2" and
				// "RxBusAddr2", and the IP config's Ip and Mask become "IpDeviceAddr" and
				// "IpDeviceMask".
				if (c.GetType().Name.Equals("EthernetLan485V21Config"))
				{
					if (pinfo.Name == "TcpPortBus")
						svc.Add("TcpPortBus", vc);
					else if (pinfo.Name == "RxAddr")
						svc.Add("RxAddr", vc);
					else if (pinfo.Name.StartsWith("TxAddr"))
						svc.Add(pinfo.Name, vc);
				}
				else if (c.GetType().Name.Equals("EthernetSwitchBusV25Config"))
				{
					if (pinfo.Name == "TcpPortBus")
						svc.Add("TcpPortBus2", vc);
					else if (pinfo.Name == "RxBusAddr")
						svc.Add("RxBusAddr2", vc);
					else if (pinfo.Name.StartsWith("TxBusAddr"))
						svc.Add(pinfo.Name, vc);
				}
				else if (c.GetType().Name.Equals("EthernetSwitchIoV41Config"))
				{
					if (pinfo.Name == "RxIoAddr")
						svc.Add("RxIoAddr2", vc);
				}
				else if (c.GetType().Name.Equals("AudioStreamV38Config"))
				{
					if (pinfo.Name == "Mode")
						svc.Add("AudioStreamV38ConfigMode", vc);
					else if (pinfo.Name == "Codec")
						svc.Add("AudioStreamV38ConfigCodec", vc);
				}
				else if (c.GetType().Name.Equals("IpIxnerenConfig"))
				{
					if (pinfo.Name == "IpManagement")
						svc.Add("IpManagement", vc);
					if (pinfo.Name == "Ip")
						svc.Add("IpDeviceAddr", vc);
					else if (pinfo.Name == "Mask")
						svc.Add("IpDeviceMask", vc);
				}

			}

			tp.Controls.Add(flp);

			tc.TabPages.Add(tp);
		}

		/// <summary>
		/// Runs the action named by a button's ButtonEnum; values not listed here do nothing.
		/// </summary>
		private void bc_MyClick(object sender, EventArgs e)
		{
			if (!(sender is ButtonControl))
				return;
			ButtonControl bc = (ButtonControl)sender;
			switch (bc.ButtonEnum)
			{
				case ValueButtonEnum.AudioFiles:
					AudioFileForm af = new AudioFileForm { Dev = Dev };
					af.ShowDialog();
					break;


				case ValueButtonEnum.SelrovoDeviceList:
					SelrovoDeviceListForm mf = new SelrovoDeviceListForm();
					mf.Dev = Dev;
					mf.ShowDialog();
					// After the device list dialog closes, known ids get the product name from the
					// dialog and new ids are added to selrovo_items.
					foreach (Selrovo_DeviceItem md in mf.SelrovoDevices)
					{
						if (selrovo_items.Where(q => q.IdDev == md.IdDev).Count() > 0)
						{
							selrovo_items.Where(q => q.IdDev == md.IdDev).Single().DevProduct = md.DevProduct;
						}
						else
						{
							selrovo_items.Add(md);
						}
					}


					// Adds a row to the project's "Devices" table for each listed id not already
					// there, matching by parsing SelrovoId as an int. A row needs Element for its
					// ConnId, so without an element no row is added and chg stays false.
					SelrovoTable_Devices tad = (SelrovoTable_Devices)Project.SelrovoTables.GetTable("Devices");

					bool chg = false;
					foreach (var d in mf.SelrovoDevices)
					{
						var f = tad.Rows.Cast<SelrovoRow_Device>().Where(q => int.Parse(q.SelrovoId) == d.IdDev);
						if (f.Count() > 0)
							continue;

						SelrovoRow_Device row = new SelrovoRow_Device();
						row.SelrovoId = d.IdDev.ToString();
						row.SelrovoProduct = d.DevProduct;
						row.SelrovoDescription = d.Description;
						if (Element == null)
							continue;
						row.ConnId = Element.Serial;
						chg = true;

						Project.AddSelrovoDevice(row);
					}

					// When rows were added, fresh combo lists are built and their items appended
					// to the existing lists, so controls holding those lists gain the new entries.
					if (chg)
					{
						ListCmbIdDevReg li;
						li = SelrovoRowIoControl.CreateIn(Project, Element);
						foreach (CmbIdDevReg l in li.Items)
						{
							CmbIdDevReg k = l;
							selrovo_cmbin.Add(k);
						}
						li = SelrovoRowIoControl.CreateOut(Project, Element);
						foreach (CmbIdDevReg l in li.Items)
						{
							CmbIdDevReg k = l;
							selrovo_cmbout.Add(k);
						}
					}
					break;

				// Each selrovo command first reads a value through Dev.Con. If the value is not 1,
				// it shows "Selrovo disabled" and sends nothing; otherwise it sets one value to 1
				// and shows "OK". Any exception, including one caused by a null Dev, shows
				// "ERROR".
				case ValueButtonEnum.SelrovoEventWrite:
					try
					{
						if ((int)Dev.Con.SnmpGetIxneren("10.1.0", 1) != 1)
						{
							MessageBox.Show("Selrovo disabled");
							break;
						}
						Dev.Con.SnmpSetIxneren("10.100.0", 1);
						MessageBox.Show("OK");
					}
					catch
					{
						MessageBox.Show("ERROR");
					}
					break;
				case ValueButtonEnum.SelrovoScan:
					try
					{
						if ((int)Dev.Con.SnmpGetIxneren("10.1.0", 1) != 1)
						{
							MessageBox.Show("Selrovo disabled");
							break;
						}
						Dev.Con.SnmpSetIxneren("10.4.0", 1);
						MessageBox.Show("OK");
					}
					catch
					{
						MessageBox.Show("ERROR");
					}
					break;
				case ValueButtonEnum.SelrovoStop:
					try
					{
						if ((int)Dev.Con.SnmpGetIxneren("10.1.0", 1) != 1)
						{
							MessageBox.Show("Selrovo disabled");
							break;
						}
						Dev.Con.SnmpSetIxneren("10.5.0", 1);
						MessageBox.Show("OK");
					}
					catch
					{
						MessageBox.Show("ERROR");
					}
					break;
				case ValueButtonEnum.SelrovoStart:
					try
					{
						if ((int)Dev.Con.SnmpGetIxneren("10.1.0", 1) != 1)
						{
							MessageBox.Show("Selrovo disabled");
							break;
						}
						Dev.Con.SnmpSetIxneren("10.6.0", 1);
						MessageBox.Show("OK");
					}
					catch
					{
						MessageBox.Show("ERROR");
					}
					break;
			}
		}

		/// <summary>
		/// Builds one group box titled title that holds editors for config c, and appends it to
		/// ctrl. It works like AddTabPage but also handles alarm groups, remap and selrovo rows,
		/// and selrovo IO combos. Selrovo tables flow left to right, so a row reads across.
		/// </summary>
		private void AddFlowInside(Control ctrl, BaseConfig c, string title)
		{
			if (c == null)
				return;

			FlowLayoutPanel flp = new FlowLayoutPanel();
			flp.Size = new Size(ctrl.Size.Width - 50, 0);
			flp.Location = new Point(ctrl.Size.Width / 2 - flp.Size.Width / 2, 15);
			flp.AutoSize = true;
			flp.FlowDirection = FlowDirection.TopDown;

			if (c is SelrovoTableBaseConfig)
			{
				flp.FlowDirection = FlowDirection.LeftToRight;
			}

			#region alarm flow

			// evc gathers every alarm-attributed property of this config into one control; mi is
			// the first int editor of a selrovo table.
			EzsValueControl evc = null;

			SelrovoRowIoControl mi = null;
			#endregion



			#region inside

			foreach (PropertyInfo pinfo in c.GetType().GetProperties())
			{
				if (pinfo.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
					continue;

				ValueControl vc = null;

				object val = pinfo.GetValue(c, null);

				// Alarm properties share one EzsValueControl, created at the first one and added
				// to the panel once; each property takes the slot given by the attribute's Idx.
				// These controls are not entered in svc.
				if (pinfo.GetCustomAttributes(typeof(AlarmValueAttribute), true).Length > 0)
				{
					AlarmValueAttribute ca = (AlarmValueAttribute)pinfo.GetCustomAttributes(typeof(AlarmValueAttribute), true)[0];

					if (evc == null)
					{
						evc = new EzsValueControl();
						flp.Controls.Add(evc);
					}
					vc = evc.GetValueControl(ca.Idx);

					vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pinfo.Name);
					vc.Value = val;
					vc.ValueDefault = val;

					vc.ReadOnly = (pinfo.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0);

					vc.TagConfig = c;
					vc.TagPropName = pinfo.Name;

					vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);

					vcs.Add((IValueConfig)vc);
				}
				else
				{
					#region vc

					if (pinfo.PropertyType.Equals(typeof(bool)))
					{
						vc = new BoolValueControl();
					}
					else if (pinfo.PropertyType.Equals(typeof(RemapRow)))
					{
						if (c.GetType().Equals(typeof(RemapTable2Config)))
						{
							RemapTable2Config rc = (RemapTable2Config)c;
							// Remap rows are built only for RemapTable2Config, labelled with the
							// index plus one.
							vc = new Rem_RowControl(dc.RemDev) { LineName = string.Format("{0}", rc.Index + 1) };
						}
					}
					else if (pinfo.PropertyType.Equals(typeof(SelrovoEventRow)))
					{
						if (c.GetType().Equals(typeof(SelrovoEventV01Config)))
						{
							SelrovoEventV01Config mc = (SelrovoEventV01Config)c;

							// Event and action row controls get a device list deserialized from
							// the embedded "selrovo_devices" XML resource, plus two devices made
							// by newDevice with fixed arguments.
							string t = SelrovoFiles.ResourceManager.GetString("selrovo_devices");
							byte[] tb = System.Text.Encoding.UTF8.GetBytes(t);
							MemoryStream stream = new MemoryStream(tb);

							XmlSerializer ser = new XmlSerializer(typeof(Selrovo_Devices));
							Selrovo_Devices devs = (Selrovo_Devices)ser.Deserialize(stream);

							List<Selrovo_Device> li = new List<Selrovo_Device>();

							li.Add(devs.newDevice(140120001, 48));
							li.Add(devs.newDevice(140122002, 56));

							Selrovo_EventRowControl me;
							me = new Selrovo_EventRowControl(li);
							me.LineName = string.Format("{0}", mc.Index + 1);
							vc = me;
						}
					}
					else if (pinfo.PropertyType.Equals(typeof(SelrovoActionRow)))
					{
						if (c.GetType().Equals(typeof(SelrovoActionV01Config)))
						{
							SelrovoActionV01Config mc = (SelrovoActionV01Config)c;

							string t = SelrovoFiles.ResourceManager.GetString("selrovo_devices");
							byte[] tb = System.Text.Encoding.UTF8.GetBytes(t);
							MemoryStream stream = new MemoryStream(tb);

							XmlSerializer ser = new XmlSerializer(typeof(Selrovo_Devices));
							Selrovo_Devices devs = (Selrovo_Devices)ser.Deserialize(stream);

							List<Selrovo_Device> li = new List<Selrovo_Device>();

							li.Add(devs.newDevice(140120001, 48));
							li.Add(devs.newDevice(140122002, 56));

							Selrovo_ActionRowControl ma;
							ma = new Selrovo_ActionRowControl(li);
							ma.LineName = string.Format("{0}", mc.Index + 1);
							vc = ma;
						}
					}

					else if (pinfo.PropertyType.Equals(typeof(MultiBools)))
					{
						vc = new MultiBoolValueControl((MultiBools)val);
					}
					else if (pinfo.PropertyType.IsEnum)
					{
						if (pinfo.GetCustomAttributes(typeof(ValueRadioButtonAttribute), true).Length > 0)
							vc = new EnumRadioValueControl(pinfo.PropertyType);
						else
							vc = new EnumValueControl(pinfo.PropertyType);
					}
					else if (pinfo.PropertyType.Equals(typeof(string)))
					{

						vc = new TextValueControl();
						// URL fields use the long-text editor instead of the plain one.
						if (c.GetType().Equals(typeof(CameraUrlTableConfig)))
							vc = new TextValueControl(TextValueType.LongText);
					}
					else if (pinfo.PropertyType.Equals(typeof(IpAddr)))
					{
						vc = new TextValueControl(TextValueType.IpAddr);
					}
					else if (pinfo.PropertyType.Equals(typeof(IpMask)))
					{
						vc = new TextValueControl(TextValueType.IpMask);
					}
					else if (pinfo.PropertyType.Equals(typeof(int)))
					{

						#region special


						// In selrovo tables, only the first int property gets a real
						// SelrovoRowIoControl with the in or out combo list. Each later int
						// property becomes a dummy linked both ways to it, so property order
						// decides which property is the real one.
						if (c is SelrovoEventTableConfig)
						{
							if (mi == null)
							{
								mi = new SelrovoRowIoControl();
								if (pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
								{
									ValueComboAttribute ca = (ValueComboAttribute)pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
									mi.ParserType = ca.ParserType;
								}
								mi.Project = Project;
								mi.ChangeList(selrovo_cmbin);
								vc = mi;
							}
							else
							{
								SelrovoRowIoControlDummy mid = new SelrovoRowIoControlDummy();
								if (pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
								{
									ValueComboAttribute ca = (ValueComboAttribute)pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
									mid.ParserType = ca.ParserType;
								}
								mid.MyParent = mi;
								mi.MyChildren.Add(mid);
								vc = mid;
							}
						}
						else if (c is SelrovoActionTableConfig)
						{
							if (mi == null)
							{
								mi = new SelrovoRowIoControl();
								if (pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
								{
									ValueComboAttribute ca = (ValueComboAttribute)pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
									mi.ParserType = ca.ParserType;
								}
								mi.Project = Project;
								mi.ChangeList(selrovo_cmbout);
								vc = mi;
							}
							else
							{
								SelrovoRowIoControlDummy mid = new SelrovoRowIoControlDummy();
								if (pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
								{
									ValueComboAttribute ca = (ValueComboAttribute)pinfo.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
									mid.ParserType = ca.ParserType;
								}
								mid.MyParent = mi;
								mi.MyChildren.Add(mid);
								vc = mid;
							}
						}

						#endregion

						else
						{
							IntValueControl iv = new IntValueControl();
							if (pinfo.GetCustomAttributes(typeof(ValueShowHexAttribute), true).Length > 0)
							{
								iv.HexDisplay = true;
							}
							if (pinfo.GetCustomAttributes(typeof(ValueMinValueAttribute), true).Length > 0)
							{
								ValueMinValueAttribute ca = (ValueMinValueAttribute)pinfo.GetCustomAttributes(typeof(ValueMinValueAttribute), true)[0];
								iv.MinVal = ca.MinValue;
							}
							if (pinfo.GetCustomAttributes(typeof(ValueMaxValueAttribute), true).Length > 0)
							{
								ValueMaxValueAttribute ca = (ValueMaxValueAttribute)pinfo.GetCustomAttributes(typeof(ValueMaxValueAttribute), true)[0];
								iv.MaxVal = ca.MaxValue;
							}
							if (pinfo.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true).Length > 0)
							{
								ValueDecimalPointAttribute ca = (ValueDecimalPointAttribute)pinfo.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true)[0];
								iv.DecPoint = ca.DecimalPlaces;
							}
							if (pinfo.GetCustomAttributes(typeof(ValueIncValueAttribute), true).Length > 0)
							{
								ValueIncValueAttribute ca = (ValueIncValueAttribute)pinfo.GetCustomAttributes(typeof(ValueIncValueAttribute), true)[0];
								iv.IncVal = ca.IncValue;
							}
							iv.ValUpdate();
							vc = iv;
						}
					}
					else
						continue;

					#endregion



					vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pinfo.Name);
					vc.Value = val;
					vc.ValueDefault = val;

					vc.ReadOnly = (pinfo.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0);

					vc.TagConfig = c;
					vc.TagPropName = pinfo.Name;

					vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);

					vcs.Add((IValueConfig)vc);

					flp.Controls.Add(vc);

					#region values dictionary



					if (c.GetType().Name.Equals("EthernetLan485V21Config"))
					{
						if (pinfo.Name == "TcpPortBus")
							svc.Add("TcpPortBus", vc);
						else if (pinfo.Name == "RxAddr")
							svc.Add("RxAddr", vc);
						else if (pinfo.Name.StartsWith("TxAddr"))
							svc.Add(pinfo.Name, vc);
					}
					else if (c.GetType().Name.Equals("EthernetSwitchBusV25Config"))
					{
						if (pinfo.Name == "TcpPortBus")
							svc.Add("TcpPortBus2", vc);
						else if (pinfo.Name == "RxBusAddr")
							svc.Add("RxBusAddr2", vc);
						else if (pinfo.Name.StartsWith("TxBusAddr"))
							svc.Add(pinfo.Name, vc);
					}
					else if (c.GetType().Name.Equals("EthernetSwitchIoV41Config"))
					{
						if (pinfo.Name == "RxIoAddr")
							svc.Add("RxIoAddr2", vc);
					}
					else if (c.GetType().Name.Equals("AudioStreamV38Config"))
					{
						if (pinfo.Name == "Mode")
							svc.Add("AudioStreamV38ConfigMode", vc);
						else if (pinfo.Name == "Codec")
							svc.Add("AudioStreamV38ConfigCodec", vc);
					}
					else if (c.GetType().Name.Equals("IpIxnerenConfig"))
					{
						if (pinfo.Name == "IpManagement")
							svc.Add("IpManagement", vc);
						if (pinfo.Name == "Ip")
						{
							svc.Add("IpDeviceAddr", vc);
						}
						else if (pinfo.Name == "Mask")
							svc.Add("IpDeviceMask", vc);
					}


					#endregion
				}

			}

			#endregion

			// FinishMe runs once, after all alarm slots are filled.
			if (evc != null)
			{
				evc.FinishMe();
			}

			GroupBox gb = new GroupBox();
			gb.Text = title;
			gb.AutoSize = true;
			gb.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			gb.Controls.Add(flp);

			ctrl.Controls.Add(gb);
		}



		#region value changing


		/// <summary>
		/// Central edit handler, which does nothing while SkipValueChanged is set. For controls in
		/// svc it first applies cross-field rules, which may change other controls or show
		/// warnings. It then writes this control's value into its config property. The rules match
		/// on TagPropName, the real property name, not on the svc key.
		/// </summary>
		private void vc_ValueChanged(object sender, PropertyChangedEventArgs e)
		{
			if (SkipValueChanged)
				return;

			ValueControl vc = (ValueControl)sender;

			if (svc.ContainsValue(vc))
			{
				// Warns when the new IP equals that of any DeviceElement in the project; the value
				// is still written.
				if (vc.TagPropName == "Ip")
				{
					IpAddr ip = (IpAddr)vc.Value;

					foreach (Element elem in Project.Elements)
					{
						if (!(elem is DeviceElement))
							continue;
						if ((elem as DeviceElement).IpAddress.ToString().Equals(ip.ToString()))
						{
							ShowWarnDupIp();
							break;
						}
					}


				}
				else if (vc.TagPropName == "IpManagement")
				{
					// Turning IpManagement off shows a warning; the value is kept.
					bool hb = (bool)vc.Value;
					if (!hb)
						ShowWarnNoMgmt();
				}
				else if (vc.TagPropName == "TcpPortBus")
				{
					if (svc.ContainsKey("TcpPortBus"))
					{
						int iu = (int)vc.Value;
						if (iu != 0)
						{
							IpAddr ru = (IpAddr)svc["RxAddr"].Value;
							if (!ru.Equals(IpAddr.Parse("0.0.0.0")))
							{
								if (!WasInformedUser)
								{
									WasInformedUser = true;
									ShowWarnTcpUdp();
								}
								svc["RxAddr"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr1"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr2"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr3"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr4"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr5"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr6"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr7"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr8"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxAddr9"].Value = IpAddr.Parse("0.0.0.0");
							}
						}
					}
					else if (svc.ContainsKey("TcpPortBus2"))
					{
						int iu = (int)vc.Value;
						if (iu != 0)
						{
							IpAddr ru = (IpAddr)svc["RxBusAddr2"].Value;
							if (!ru.Equals(IpAddr.Parse("0.0.0.0")))
							{
								if (!WasInformedUser)
								{
									WasInformedUser = true;
									ShowWarnTcpUdp();
								}
								svc["RxBusAddr2"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxBusAddr1"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxBusAddr2"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxBusAddr3"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxBusAddr4"].Value = IpAddr.Parse("0.0.0.0");
								svc["TxBusAddr5"].Value = IpAddr.Parse("0.0.0.0");
							}
						}
					}
				}
				else if (vc.TagPropName == "RxAddr")
				{
					if (svc.ContainsKey("RxAddr"))
					{
						IpAddr h = (IpAddr)vc.Value;
						if (h.Equals(IpAddr.Parse("0.0.0.0")) || h.AddrBytes[0] >= 224)
						{
						}
						else
						{
							svc["RxAddr"].Value = IpAddr.Parse("0.0.0.0");
						}

						if (!h.Equals(IpAddr.Parse("0.0.0.0")))
						{
							int ru = (int)svc["TcpPortBus"].Value;
							if (ru != 0)
							{
								svc["TcpPortBus"].Value = 0;
								if (!WasInformedUser)
								{
									WasInformedUser = true;
									ShowWarnTcpUdp();
								}
							}
						}

					}
				}
				else if (vc.TagPropName == "RxBusAddr")
				{
					if (svc.ContainsKey("RxBusAddr2"))
					{
						IpAddr h = (IpAddr)vc.Value;
						if (h.Equals(IpAddr.Parse("0.0.0.0")) || ((h.AddrBytes[0] == 239) && (h.AddrBytes[1] == 192)))
						{
						}
						else if (h.AddrBytes[0] > 224)
						{
							MessageBox.Show(TextStrings.WarnUse192);
						}
						else
						{
							MessageBox.Show(TextStrings.WarnUse192);
							svc["RxBusAddr2"].Value = IpAddr.Parse("0.0.0.0");
						}

						if (!h.Equals(IpAddr.Parse("0.0.0.0")))
						{
							int ru = (int)svc["TcpPortBus2"].Value;
							if (ru != 0)
							{
								svc["TcpPortBus2"].Value = 0;
								if (!WasInformedUser)
								{
									WasInformedUser = true;
									ShowWarnTcpUdp();
								}
							}
						}

					}

				}
				else if (vc.TagPropName == "RxIoAddr")
				{
					if (svc.ContainsKey("RxIoAddr2"))
					{
						IpAddr h = (IpAddr)vc.Value;
						if (h.Equals(IpAddr.Parse("0.0.0.0")) || ((h.AddrBytes[0] == 239) && (h.AddrBytes[1] == 191)))
						{
						}
						else if (h.AddrBytes[0] > 224)
						{
							MessageBox.Show(TextStrings.WarnUse191);
						}
						else
						{
							MessageBox.Show(TextStrings.WarnUse191);
							svc["RxIoAddr2"].Value = IpAddr.Parse("239.191.1.1");
						}
					}
				}
				else if (vc.TagPropName == "Mode")
				{
					// In duplex mode Mp3f44100 is not kept: switching to Duplex while that codec
					// is chosen changes the codec to Pcma24000.
					if (vc.Value.GetType().Equals(typeof(AudioModeDuplex)))
					{
						switch ((AudioModeDuplex)vc.Value)
						{
							case AudioModeDuplex.Duplex:
								if ((AudioCodecV38)svc["AudioStreamV38ConfigCodec"].Value == AudioCodecV38.Mp3f44100)
								{
									svc["AudioStreamV38ConfigCodec"].Value = AudioCodecV38.Pcma24000;
								}
								break;
							case AudioModeDuplex.Input:
								break;
							case AudioModeDuplex.Output:
								break;
						}
					}
				}
				else if (vc.TagPropName == "Codec")
				{
					if (vc.Value.GetType().Equals(typeof(AudioCodecV38)))
					{
						AudioCodecV38 h = (AudioCodecV38)vc.Value;
						// Re-applies the duplex codec rule when the codec changes, using the
						// registered mode control.
						switch ((AudioModeDuplex)svc["AudioStreamV38ConfigMode"].Value)
						{
							case AudioModeDuplex.Duplex:
								if ((AudioCodecV38)svc["AudioStreamV38ConfigCodec"].Value == AudioCodecV38.Mp3f44100)
								{
									svc["AudioStreamV38ConfigCodec"].Value = AudioCodecV38.Pcma24000;
								}
								break;
							case AudioModeDuplex.Input:
								break;
							case AudioModeDuplex.Output:
								break;
						}
					}
				}
				else if (vc.TagPropName == "Mask")
				{
					// An invalid mask shows a warning and restores the control to the mask
					// currently stored in the config.
					IpMask h = (IpMask)vc.Value;
					if (h.isValidMask())
					{
					}
					else
					{
						MessageBox.Show(TextStrings.WarnMask);
						svc["IpDeviceMask"].Value = vc.TagConfig.ReadProperty(vc.TagPropName);
					}
				}
			}

			// The value is written even after a warning. Where a rule reset the edited control
			// itself, the reset value is what gets written.
			vc.TagConfig.WriteProperty(vc.TagPropName, vc.Value);

		}
		private void ShowWarnTcpUdp()
		{
			MessageBox.Show(TextStrings.WarnTcpUdp);
		}
		private void ShowWarnNoMgmt()
		{
			MessageBox.Show(TextStrings.WarnNoMgmt);
		}
		private void ShowWarnDupIp()
		{
			MessageBox.Show(ErrorStrings.WarnDupIp);
		}
		#endregion


		/// <summary>
		/// Builds a read-only grid page bound to the array cc, with columns for the supported
		/// property types of cc[0]; the Key property is hidden. Null or empty arrays add nothing.
		/// Items are edited by double-clicking, which opens PinConfigForm.
		/// </summary>
		private void AddTabPageTable(TabControl tc, BaseConfig[] cc, string tabname, string text)
		{
			if (cc == null)
				return;

			if (cc.Length == 0)
				return;

			TabPage tp = new TabPage();
			tp.BackColor = Color.FromArgb(189, 222, 202);
			tp.AutoScroll = true;
			tp.Name = tabname;
			tp.Text = text;

			TableValueControl tvc = new TableValueControl();
			tvc.Dock = DockStyle.Fill;
			tvc.dgv.AutoGenerateColumns = false;
			BaseConfig bas = cc[0];

			// Prepare the columns and the data-binding for the DataGridView control
			tvc.dgv.Columns.Clear();

			#region first column pin

			PinBaseConfig pc = new PinBaseConfig();
			// A throwaway PinBaseConfig supplies the Key property's name through GetMemberName, so
			// renaming Key keeps the hidden column in step.
			string hide = BaseConfig.GetMemberName(() => pc.Key);
			#endregion

			foreach (PropertyInfo pi in bas.GetType().GetProperties())
			{
				if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
					continue;
				if (pi.Name.Equals(hide))
					continue;

				if (pi.PropertyType.Equals(typeof(string)))
				{
					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(string);
				}
				else if (pi.PropertyType.Equals(typeof(MultiBools)))
				{
					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(string);
				}
				else if (pi.PropertyType.Equals(typeof(MultiEnums)))
				{
					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(string);
				}
				else if (pi.PropertyType.Equals(typeof(bool)))
				{

					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(bool);
				}
				else if (pi.PropertyType.Equals(typeof(int)))
				{
					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(int);
				}
				else if (pi.PropertyType.Equals(typeof(MacAddr)))
				{
					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(MacAddr);
				}
				else if (pi.PropertyType.Equals(typeof(IpAddr)))
				{
					tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(bas.GetType().Name, pi.Name));
					tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
					tvc.dgv.Columns[pi.Name].ValueType = typeof(IpAddr);
				}
			}



			#region od index columns

			// Known types get their identifying columns first, in a fixed display order; the other
			// columns follow in property order.
			if (bas is PinBaseConfig)
			{
				PinBaseConfig p = (PinBaseConfig)bas;

				int i = 0;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Index)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.PinDevice)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.PinName)].DisplayIndex = i++;
			}
			else if (bas is Vlan6097Config)
			{
				Vlan6097Config p = (Vlan6097Config)bas;
				int i = 0;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Index)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Enabled)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Vid)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Memberships)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.OverridePriority)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Priority)].DisplayIndex = i++;
			}
			else if (bas is StaticMac6097Config)
			{
				StaticMac6097Config p = (StaticMac6097Config)bas;
				int i = 0;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Index)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Enabled)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Mac)].DisplayIndex = i++;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Memberships)].DisplayIndex = i++;
			}
			else if (bas is IpWatchSwitchConfig)
			{
				IpWatchSwitchConfig p = (IpWatchSwitchConfig)bas;
				int i = 0;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Index)].DisplayIndex = i++;
			}
			else if (bas is IpWatchSwitchPoeConfig)
			{
				IpWatchSwitchPoeConfig p = (IpWatchSwitchPoeConfig)bas;
				int i = 0;
				tvc.dgv.Columns[BaseConfig.GetMemberName(() => p.Index)].DisplayIndex = i++;
			}




			#endregion


			tvc.dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(dgv_CellFormatting);

			tvc.dgv.ReadOnly = true;
			tvc.dgv.DoubleClick += new EventHandler(dgv_DoubleClick);

			// Binding comes last, after all columns and handlers are set.
			tvc.dgv.DataSource = cc;

			tp.Controls.Add(tvc);

			tc.TabPages.Add(tp);
		}


		/// <summary>
		/// Supplies cell text from the bound item by reflection, with two exceptions. RestartPoe on
		/// IpWatchSwitchConfig always shows false. VLAN Memberships show short enum names joined by
		/// colons: items A and B build ":A:B", and removing the first colon gives "A:B".
		/// </summary>
		private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridView g = (DataGridView)sender;
			object o = g.Rows[e.RowIndex].DataBoundItem;
			string s = g.Columns[e.ColumnIndex].DataPropertyName;

			if (o.GetType().Equals(typeof(IpWatchSwitchConfig)))
			{
				if (s == "RestartPoe")
				{
					e.Value = false;
					return;
				}
			}
			else if (o.GetType().Equals(typeof(Vlan6097Config)))
			{
				if (s == "Memberships")
				{
					MultiEnums me = (MultiEnums)o.GetType().GetProperty(s).GetValue(o, null);
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < me.Count; i++)
						sb.AppendFormat(":{0}", Translate.GetEnumStringShort(me[i].Value));
					sb.Remove(0, 1);
					e.Value = sb.ToString();
					return;
				}
			}




			e.Value = o.GetType().GetProperty(s).GetValue(o, null);
		}
		/// <summary>
		/// Opens the current row's config in PinConfigForm, then refreshes the grid so the edits
		/// show.
		/// </summary>
		private void dgv_DoubleClick(object sender, EventArgs e)
		{
			DataGridView g = (DataGridView)sender;
			BaseConfig obj = (BaseConfig)g.CurrentRow.DataBoundItem;

			PinConfigForm f = new PinConfigForm();
			f.Conf = obj;
			f.ShowDialog();
			g.Refresh();
		}

		#endregion







		/// <summary>
		/// First registers in the project, with the device serial, each selrovo id from
		/// selrovo_items that the project does not list yet; this happens even without a device.
		/// With a device, it then sends the pending changes. A failure sets UpdateFailed, shows the
		/// message and keeps the pending changes; success clears the cache and makes each control's
		/// current value its default.
		/// </summary>
		private void btn_Apply_Click(object sender, EventArgs e)
		{
			//collect missing selrovo devices
			Selrovo_DeviceItem[] mis = Selrovo_DeviceItem.CreateList(Project);
			foreach (Selrovo_DeviceItem md in selrovo_items)
			{
				if (mis.Where(q => q.IdDev == md.IdDev).Count() > 0)
					continue;

				Selrovo_DeviceItem.Add(Project, md, dc.Basic.Serial);
			}



			// Reset before the device check, so Apply with no device counts as a success for
			// btn_Ok_Click.
			UpdateFailed = false;
			if (Dev == null)
				return;

			try
			{

				dc.UpdateToDevice(Dev);
			}
			catch (Exception ex)
			{
				UpdateFailed = true;
				MessageBox.Show(ex.Message);
				return;
			}

			dc.ClearUpdate();
			foreach (IValueConfig vc in vcs)
			{
				vc.ValueDefault = vc.Value;
			}
		}


		#region cfg buttons

		/// <summary>
		/// Loads a file into the configurator. The handler is attached only during the copy, so
		/// each copied property also updates its control. SkipValueChanged stops those updates from
		/// re-running rules or writing back.
		/// </summary>
		private void btn_Load_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() != DialogResult.OK)
				return;

			ConfigCache cc = dc.LoadFromFile(openFileDialog1.FileName);

			SkipValueChanged = true;
			dc.ConfigPropertyChanged += new ConfigAccess(dc_ConfigPropertyChanged);
			dc.CopyFromCache(cc);
			// Removing with a new delegate works because delegates to the same method on the same
			// target compare equal.
			dc.ConfigPropertyChanged -= new ConfigAccess(dc_ConfigPropertyChanged);
			SkipValueChanged = false;
		}
		/// <summary>
		/// Same copy pattern as btn_Load_Click, but taking values from an SML config.
		/// </summary>
		public void LoadFromSml(SMLConfig sml)
		{
			SkipValueChanged = true;
			dc.ConfigPropertyChanged += new ConfigAccess(dc_ConfigPropertyChanged);
			dc.CopyFromSml(sml);
			dc.ConfigPropertyChanged -= new ConfigAccess(dc_ConfigPropertyChanged);
			SkipValueChanged = false;
		}

		/// <summary>
		/// Saves the current values as the default, then returns dc's SML default built from them.
		/// </summary>
		public SMLConfig CreateSmlDefault()
		{
			dc.SaveAsDefault();
			return dc.CreateSmlDefault();
		}


		/// <summary>
		/// Pushes a copied value into its control. If no control or several controls match the
		/// config and property, nothing is updated.
		/// </summary>
		void dc_ConfigPropertyChanged(object sender, BaseConfig c, string pname, object val)
		{
			var vc = vcs.Where(v => v.TagConfig.Equals(c) && v.TagPropName.Equals(pname));


			if (vc.Count() != 1)
				return;
			IValueConfig h = vc.Single();
			h.Value = val;
		}
		/// <summary>
		/// Offline forms save with SaveFileDefaultUpdate and online forms with SaveFileDefault. A
		/// cancelled dialog saves nothing.
		/// </summary>
		private void btn_Save_Click(object sender, EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() != DialogResult.OK)
				return;

			if (IsOffline)
			{
				dc.SaveFileDefaultUpdate(saveFileDialog1.FileName);
				return;
			}
			dc.SaveFileDefault(saveFileDialog1.FileName);
		}

		/// <summary>
		/// btn_Ok carries DialogResult OK, which closes the modal form after this handler. Setting
		/// None after a failed Apply keeps the form open so the values can be corrected.
		/// </summary>
		private void btn_Ok_Click(object sender, EventArgs e)
		{
			btn_Apply_Click(sender, e);
			if (UpdateFailed)
			{
				DialogResult = DialogResult.None;
				return;
			}
			Close();
		}

		/// <summary>
		/// SmlOffline is applied first and SmlUpdate after it, so a value set by both ends up as
		/// SmlUpdate's.
		/// </summary>
		private void btn_Update_Click(object sender, EventArgs e)
		{
			if (SmlOffline != null)
				LoadFromSml(SmlOffline);
			if (SmlUpdate != null)
				LoadFromSml(SmlUpdate);
		}

		#endregion

		/// <summary>
		/// Setting Project also hands it to the help control and adds its selrovo device items to
		/// selrovo_items. It must be set before Dev, because building the tabs sends help requests
		/// through it.
		/// </summary>
		public Project Project
		{
			set
			{
				_project = value;
				helpControl1.Project = _project;
				UpdateProject();
			}
			get {			        
				return _project;			
			}
		}

		/// <summary>
		/// Adds each selrovo device item the project lists to selrovo_items.
		/// </summary>
		private void UpdateProject()
		{
			Selrovo_DeviceItem[] mms = Selrovo_DeviceItem.CreateList(Project);
			foreach (var m in mms)
			{
				selrovo_items.Add(m);
			}
		}
		/// <summary>
		/// Used to build the selrovo combo lists and as the ConnId of new device rows.
		/// UpdateConfigs creates one from the product when none was given.
		/// </summary>
		public IxnerenElement Element
		{
			get
			{
				return _element;
			}
			set
			{
				_element = value;
			}
		}
		private IxnerenElement _element;


		private void btn_Profile_Click(object sender, EventArgs e)
		{
		}
	}
}
