/*
 * Builds a Windows Forms dialog that shows the settings of one network device as generated tabs,
 * lets the user edit them, and writes them back to the device. Assigning Dev reads the device into
 * a DeviceConfigurator under a progress dialog. Assigning DevConf then builds the tab tree by
 * reflecting over each config object's properties, creating one value control per property and
 * tagging it with its config and property name. Each edit passes through vc_ValueChanged, which
 * cross-checks related fields registered in svc and then writes the value into the config, while
 * the configurator's change events refresh the pending-change list and the tab captions. Apply
 * pushes pending changes to the device, and Load, Update and Profile fill the configurator from
 * files, SML data or project profiles with validation suppressed and values mirrored back into the
 * controls. Project is read while the Selrovo tabs are built, so it affects those tabs only if it
 * is assigned before Dev.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Rensatix.Attributes;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Interfaces;
using Rensatix.Selrovo;
using Rensatix.Profiles;
using Rensatix.RemapTest;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Forms
{
  public class DeviceConfigForm : IxnerenForm, IProject
  {
    /// <summary>
    /// Text of the last property reported during a device read. Dev's setter copies it into
    /// BadPgmReadingException, so a failed read names the item it stopped at.
    /// </summary>
    protected string LastReadingLine = "";
    #region Device
    /// <summary>
    /// Device being configured. Its setter starts a full read, so assigning it does much more than
    /// store the field.
    /// </summary>
    private Device _device;

    public Device Dev
    {
      get { return _device; }
      // The field is stored first because f_DoWork and WndProc read Dev and must see the new
      // device. Assigning null stores it and does nothing else, so the existing tabs stay as they
      // were.
      set
      {
        _device = value;
        if (Dev != null)
        {
          try
          {
            // A new progress dialog is created for each assignment. Dev_PropReading writes log
            // lines into it through fp, so fp must be set before the dialog's work starts.
            fp = new ProcessDeviceAccessForm();
            fp.DoWork += new System.ComponentModel.DoWorkEventHandler(f_DoWork);
            // ShowDialog blocks until the dialog closes, and dd is expected to hold the read
            // configuration by then.
            fp.ShowDialog();
          }
          catch
          {
            // Any exception escaping the dialog is replaced by BadPgmReadingException. Only
            // LastReadingLine travels with it; the original exception object is not attached.
            throw new BadPgmReadingException() { PgmText = LastReadingLine };
          }
          // Handing dd to DevConf is the step that builds the tabs and the change list; the read
          // on its own shows nothing.
          DevConf = dd;
        }
      }
    }

    /// <summary>
    /// Gives the device each window message first and then runs the normal form handling. Copying
    /// Dev to a local keeps the null check and the call on the same object.
    /// </summary>
    protected override void WndProc(ref Message msg)
    {
      Device d = Dev;
      if (d != null) d.CallWndProc(ref msg);
      base.WndProc(ref msg);
    }

    /// <summary>
    /// Work routine run by the progress dialog. It builds a configurator for the device, reads
    /// every value, and stores the result as the default state. The PropReading handler is attached
    /// only for the span of the read, so each property read becomes one log line.
    /// </summary>
    void f_DoWork(object sender, DoWorkEventArgs e)
    {
      Dev.PropReading += new DeviceOperation(Dev_PropReading);

      dd = new DeviceConfigurator(Dev, IsUsbConfig);
      // The device read happens here. Each property read raises PropReading, which feeds
      // Dev_PropReading.
      dd.CopyFromDevice(Dev);
      // The freshly read values are marked as the configurator's default state before any editing.
      dd.SaveAsDefault();
      // A new delegate with the same target and method compares equal to the one added above, so
      // this removes that handler.
      Dev.PropReading -= new DeviceOperation(Dev_PropReading);
    }

    /// <summary>
    /// Turns a property-read event into a log line. With the translated config name "Cfg", the
    /// translated property name "Prop" and an IndexConfig whose Index is 3, the text is
    /// "Cfg[3]-Prop". The index is format argument {2} but is placed before the name {1}. A config
    /// without an index gives "Cfg-Prop".
    /// </summary>
    void Dev_PropReading(object sender, DeviceOperationEventArgs e)
    {
      string confstr = Translate.GetConfigString(e.Conf.GetType().Name);
      string namestr = Translate.GetConfigPropertyString(e.Conf.GetType().Name, e.PropName);
      string str = "";
      if (e.Conf is IndexConfig) str = string.Format("{0}[{2}]-{1}", confstr, namestr, (e.Conf as IndexConfig).Index);
      else str = string.Format("{0}-{1}", confstr, namestr);

      // This is recorded before the log call so that the exception thrown in Dev's setter names
      // this item.
      LastReadingLine = str;

      fp.AddLogLine(str);
    }

  #endregion
    /// <summary>
    /// Builds the designer layout. The top-level tabs are added later, when DevConf is assigned.
    /// </summary>
    public DeviceConfigForm()
    {
      InitializeComponent();
      // tc_SelectedIndexChanged sends a control's Name with each help request, so renaming the
      // top-level control to "CFG" makes that the help group for top-level pages instead of the
      // designer name.
      tabControl1.Name = "CFG";
    }

    /// <summary>
    /// Empty override, so this form does no per-control translation. Tab and field captions come
    /// from Translate calls as the tabs are built.
    /// </summary>
    protected override void TranslateControl(Control c)
    {
    }
    /// <summary>
    /// Progress dialog of the current device read; Dev_PropReading logs into it.
    /// </summary>
    ProcessDeviceAccessForm fp;

    /// <summary>
    /// Configurator filled by f_DoWork and then passed to DevConf.
    /// </summary>
    Rensatix.Devices.DeviceConfigurator dd;
    /// <summary>
    /// Configurator the tabs are built from and edits are written into. Nearly every method here
    /// dereferences it, so it must be set through DevConf before any tab or button is used.
    /// </summary>
    DeviceConfigurator dc;
    /// <summary>
    /// Device and register lists for the Selrovo event and action rows. AddTabSelrovo creates them
    /// before the tables that bind to them, and the device list dialog extends them.
    /// </summary>
    ListCmbIdDevReg selrovo_cmbin;
    ListCmbIdDevReg selrovo_cmbout;
    /// <summary>
    /// Known Selrovo devices, keyed by IdDev. Entries come from the project, from the event and
    /// action tables, and from the device list dialog. btn_Apply_Click writes new entries to the
    /// project, and tc_SelrovoIndexChanged refills combos from this list.
    /// </summary>
    List<Selrovo_DeviceItem> selrovo_items = new List<Selrovo_DeviceItem>();


    /// <summary>
    /// When true, Apply stays disabled and Save writes the SaveFileDefaultUpdate variant.
    /// </summary>
    public bool IsOffline = false;
    /// <summary>
    /// Passed to the DeviceConfigurator when reading. When usbExclusion is non-empty it also
    /// disables Load and Save.
    /// </summary>
    public bool IsUsbConfig = false;

    /// <summary>
    /// Write-only. Each assignment rebuilds all tabs and the pending-change list from the new
    /// configurator.
    /// </summary>
    public Rensatix.Devices.DeviceConfigurator DevConf
    {
      set
      {
        dc = value;
        UpdateConfigs();
        UpdatePanel();
      }
    }

    /// <summary>
    /// On load, a USB configuration with entries in usbExclusion loses file load and save. dc must
    /// already be set when the form loads, because it is dereferenced here without a check.
    /// </summary>
    private void DeviceConfigForm_Load(object sender, EventArgs e)
    {
      if (IsUsbConfig && dc.usbExclusion.Count > 0)
      {
        btn_Save.Enabled = false;
        btn_Load.Enabled = false;
      }
    }

    /// <summary>
    /// Rebuilds the whole tab tree from dc. Top-level pages are added in a fixed order. AllowBus
    /// and AllowRadius, derived from the product and firmware version, decide whether ethernet,
    /// bus, SMTP, SNTP and I/O settings appear as top-level pages, inside the EXT group, or not at
    /// all. Each nested TabControl gets a selection handler so the help panel follows the selected
    /// page. The method ends by wiring change notification and requesting help for the first page.
    /// </summary>
    private void UpdateConfigs()
    {
      tabControl1.TabPages.Clear();
      tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
      // Owner drawing lets tc_DrawItem draw a page caption in bold once that page holds edited
      // values.
      tabControl1.DrawItem += new DrawItemEventHandler(tc_DrawItem);

      // With no configurator the control is left empty but still owner-drawn.
      if (dc == null) return;

      this.Text += string.Format(" {0}[{1}] - {2}", Translate.GetEnumString(dc.Basic.Product), dc.Ip.Ip.ToString(), dc.Basic.Description);

      // create element
      if (Element == null)
      {
        // Element is needed later by the Selrovo lists and by bc_MyClick. When none was assigned,
        // one is created from a new EthernetIxnerenDevice that has only Product set.
        EthernetIxnerenDevice ed = new EthernetIxnerenDevice();
        ed.Product = dc.Basic.Product;
        Element = IxnerenElement.CreateIxnerenElement(ed);
      }

      AddConfig(dc.Basic);

      #region Port control & Vlan
      if (dc.Ports != null)
        if (dc.Ports.Count > 0)
        {
          // The Ports group holds one nested TabControl per port. It uses
          // tc_PageSelectedIndexChanged, so switching ports requests help for the selected page
          // inside that port.
          TabControl tcd = AddTabControl(tabControl1, "Ports", ConfigStrings.Ports);
          tcd.Name = "Ports";
          tcd.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
          for (int i = 0; i < dc.Ports.Count; i++)
          {
            // Each entry of dc.Ports must implement IPortConfig, or this cast throws.
            string portname = string.Format("{0}", ((IPortConfig)dc.Ports[i]).PortName);

            TabControl tc = AddTabControl(tcd, portname, portname);
            tc.Name = "Port";
            tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

            // Reflection gives each property whose type derives from PortBaseConfig its own page.
            // IsSubclassOf is false for a property typed exactly PortBaseConfig, so such a
            // property is not shown. Null sub-configs are skipped.
            foreach (System.Reflection.PropertyInfo pi in dc.Ports[i].GetType().GetProperties())
            {
              if (!pi.PropertyType.IsSubclassOf(typeof(PortBaseConfig)))
                continue;

              PortBaseConfig pc = (PortBaseConfig)pi.GetValue(dc.Ports[i], null);
              if (pc == null) continue;

              AddTabPage(tc, pc);
            }
          }
        }
      #endregion

      // AddRAIpTable appends to whichever top-level page was added last, which here is the Ip page
      // from the line above. Moving either call, or adding a page between them, changes where the
      // table lands.
      AddConfig(dc.Ip);
      AddRAIpTable(tabControl1);
      AddConfig(dc.Dns);

      // VLAN
      List<BaseConfig> vlan = new List<BaseConfig>();
      // VLAN and static MAC entries are shown as grids. AddTabPageTable adds no page for an empty
      // list, but dc.Vlan and dc.StaticMac themselves must not be null.
      for (int i = 0; i < dc.Vlan.Count; i++) vlan.Add(dc.Vlan[i]);
      AddTabPageTable(tabControl1, vlan.ToArray(), "Vlan", ConfigStrings.Vlan);

      // STATIC MAC
      List<BaseConfig> mac = new List<BaseConfig>();
      for (int i = 0; i < dc.StaticMac.Count; i++) mac.Add(dc.StaticMac[i]);
      AddTabPageTable(tabControl1, mac.ToArray(), "StaticMac", ConfigStrings.StaticMac6097Config);

      // IxnerenRingsRecovery 
      AddConfig(dc.Ring);
      // Ring pages are captioned "RING1", "RING2" and so on from Index+1. The caption is set by
      // position i, which assumes AddTabPage added a page for every earlier ring.
      if (dc.Rings != null)
      {
        TabControl tcr = AddTabControl(tabControl1, "Rings", ConfigStrings.RingIxnerenConfig);
        tcr.Name = ConfigStrings.RingIxnerenConfig;
        tcr.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
        for (int i = 0; i < dc.Rings.Count; i++)
        {
          AddTabPage(tcr, dc.Rings[i]);
          tcr.TabPages[i].Text = string.Format("RING{0}", dc.Rings[i].Index + 1);
        }
      }

      // RADIUS SERVER
      AddConfig(dc.Radius);

      // IGMP
      AddConfig(dc.Igmp);

      // SNMP
      AddConfig(dc.Snmp);

      // AUDIO
      AddTabAudio(tabControl1, dc);


      // Ethernet
      bool AllowBus = true;
      bool AllowRadius = false;
      // Only two products change the defaults, and only from version 31. For DeviceLan485Mini,
      // version 31 or later hides the bus pages. For DeviceLan232Mini, version 31 or later also
      // sets AllowRadius, which steers it past the ETH tab. For example, a DeviceLan232Mini at
      // version 30 keeps AllowBus true and AllowRadius false, as do all other products.
      switch (dc.Basic.Product)
      {
        case ProductIxneren.Device2G6S116E:
        case ProductIxneren.Device2G6S116F:
          break;
        case ProductIxneren.DeviceLan485Mini:
          if (dc.Basic.Version >= 31)
            AllowBus = false;
          break;
        case ProductIxneren.DeviceLan232Mini:
          if (dc.Basic.Version >= 31)
          {
            AllowBus = false;
            AllowRadius = true;
          }
          break;
      }
      // A non-null Eths builds an ETH tab captioned "ETH1", "ETH2" and so on. When AllowRadius is
      // true, this is skipped even if Eths exists, and control falls to the extension check below.
      if (dc.Eths != null && AllowRadius == false)
      {
        TabControl tce = AddTabControl(tabControl1, "ETH", "ETH");
        tce.Name = ConfigStrings.EthernetLan485Config;
        tce.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
        for (int i = 0; i < dc.Eths.Count; i++)
        {
          AddTabPage(tce, dc.Eths[i]);

          tce.TabPages[i].Text = string.Format("ETH{0}", dc.Eths[i].Index + 1);
        }
      }
      else if (dc.Configs.Where(c => c is EthernetBaseConfig).Count() > 1)
      {
        // With more than one EthernetBaseConfig, the device gets a single EXT group that gathers
        // ethernet, bus, I/O, trap, SMTP, watchdog and other feature pages. Clearing AllowBus
        // keeps those settings from appearing again as top-level pages further down.
        AllowBus = false;

        TabControl tce = AddTabControl(tabControl1, "EXT", "Extension");
        tce.Name = "CFG";
        tce.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
        // Pages are appended, so each caption change targets the last page. An ethernet config
        // keeps its translated type caption unless it is renamed below.
        foreach (EthernetBaseConfig c in dc.Configs.Where(q => q is EthernetBaseConfig))
        {
          AddTabPage(tce, c);

          // Renaming happens only when some indexed ethernet config has an Index above 0 and this
          // config is one of the two V31 types. For example, Index 0 becomes "ETH-BUS1" and Index
          // 1 becomes "ETH-BUS2".
          if (dc.Configs.Where(q => q is EthernetBaseConfig && q is IndexConfig && ((IndexConfig)q).Index > 0).Count() > 0)
            if (c.GetType().Equals(typeof(EthernetMiniLan232V31Config)) || c.GetType().Equals(typeof(EthernetMiniLan485V31Config)))
              tce.TabPages[tce.TabPages.Count - 1].Text = string.Format("ETH-BUS{0}", c.Index + 1);
        }

        // BUS
        if (dc.Buses != null)
        {
          for (int i = 0; i < dc.Buses.Count; i++)
          {
            AddTabPage(tce, dc.Buses[i]);

            // With Buses the pages are captioned BUS1, BUS2 and so on from Index+1. Without Buses,
            // every BusBaseConfig in Configs gets a page captioned plain "BUS".
            tce.TabPages[tce.TabPages.Count - 1].Text = string.Format("BUS{0}", dc.Buses[i].Index + 1);
          }
        }
        else
        {
          foreach (BusBaseConfig c in dc.Configs.Where(q => q is BusBaseConfig))
          {
            AddTabPage(tce, c);

            tce.TabPages[tce.TabPages.Count - 1].Text = string.Format("BUS");
          }
        }

        // Tx-Rx
        AddTabIn(tce, dc);
        // Each AddTab helper returns without adding anything when its configs are absent, so the
        // EXT group holds only pages for which the device has configs.
        AddTabOut(tce, dc);

        AddTabTrap(tce, dc);

        // IxnerenNtpServer
        BaseConfig c1 = dc.Sntp;
        if (c1 != null)
        {
          AddTabPage(tce, c1);
          tce.TabPages[tce.TabPages.Count - 1].Text = Translate.GetConfigString(c1.GetType().Name);
        }

        // SMTP
        AddTabSmtp(tce, dc);

        // IpWatch
        AddTabWdg(tce, dc);

        // Camera
        AddTabCam(tce, dc);

        // Selrovo
        AddTabSelrovo(tce, dc);

        // IxnerenTcpConn
        AddTabTcpConn(tce, dc);

        // Syslog
        AddTabSyslog(tce, dc);

        // Remap
        AddTabRemap(tce, dc);

      }
      else
      {
        // Ethernet
        AddConfig(dc.Ethernet);
      }

      // The top-level bus, SMTP and SNTP pages appear only while AllowBus is still true. It is
      // false for the version-31 mini products and whenever the EXT group was built.
      if (AllowBus)
      {
        // BUS
        AddConfig(dc.Bus);

        if (dc.Buses != null)
        {
          TabControl tcb = AddTabControl(tabControl1, "BUS", "BUS");
          tcb.Name = ConfigStrings.BusE20Config;
          tcb.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
          for (int i = 0; i < dc.Buses.Count; i++)
          {
            AddTabPage(tcb, dc.Buses[i]);

            tcb.TabPages[i].Text = string.Format("BUS{0}", dc.Buses[i].Index + 1);
          }
        }

        // SMTP
        AddConfig(dc.Smtp);

        // SNTP
        AddConfig(dc.Sntp);
      }

      // Every EipiBaseConfig gets its own top-level page, whatever the product.
      foreach (BaseConfig c in dc.Configs.OfType<EipiBaseConfig>())
      {
        AddConfig(c);
      }


      // Slots
      if (dc.Slots != null)
      {
        List<BaseConfig> slots = new List<BaseConfig>();
        for (int i = 0; i < dc.Slots.Count; i++) slots.Add(dc.Slots[i]);
        AddTabPageTable(tabControl1, slots.ToArray(), "Slots", "Slots");
      }

      // CM
      if (dc.Cm != null)
      {
        // CM pages are captioned CM1, CM2 and so on from Index+1, by position like the ring pages.
        TabControl tcc = AddTabControl(tabControl1, "CM", "CM");
        tcc.Name = "CM";
        tcc.SelectedIndexChanged += new EventHandler(tc_PageSelectedIndexChanged);
        for (int i = 0; i < dc.Cm.Count; i++)
        {
          AddTabPage(tcc, dc.Cm[i]);
          tcc.TabPages[i].Text = string.Format("CM{0}", dc.Cm[i].Index + 1);
        }
      }

      // Ip Watch
      if (AllowBus == true)
      {
        // The watchdog, input, output, segment and remap grids follow the same AllowBus rule.
        // These collections are read without a null check, so they must exist, possibly empty,
        // whenever AllowBus is true.
        List<BaseConfig> wdg = new List<BaseConfig>();
        for (int i = 0; i < dc.IpWatch.Count; i++) wdg.Add(dc.IpWatch[i]);
        AddTabPageTable(tabControl1, wdg.ToArray(), "IpWatch", ConfigStrings.IpWatch);

        // Inputs
        List<BaseConfig> ip = new List<BaseConfig>();
        for (int i = 0; i < dc.Inputs.Count; i++) ip.Add(dc.Inputs[i]);
        AddTabPageTable(tabControl1, ip.ToArray(), "Inputs", ConfigStrings.Inputs);

        // Outputs
        List<BaseConfig> op = new List<BaseConfig>();
        for (int i = 0; i < dc.Outputs.Count; i++) op.Add(dc.Outputs[i]);
        AddTabPageTable(tabControl1, op.ToArray(), "Outputs", ConfigStrings.Outputs);

        // Segments
        List<BaseConfig> seg = new List<BaseConfig>();
        for (int i = 0; i < dc.Segments.Count; i++) seg.Add(dc.Segments[i]);
        AddTabPageTable(tabControl1, seg.ToArray(), "Segments", ConfigStrings.Segments);

        // Remap
        List<BaseConfig> rm = new List<BaseConfig>();
        for (int i = 0; i < dc.Remap.Count; i++) rm.Add(dc.Remap[i]);
        AddTabPageTable(tabControl1, rm.ToArray(), "Remaps", ConfigStrings.Remaps);

        // Remap Operation Mode
        AddConfig(dc.OutputRemap);
      }

      // The top-level handler walks down the nested controls to find the page for help. It is
      // attached here and then called once directly, so help shows the initially selected page.
      tabControl1.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      // From here on, each configurator change refreshes the Apply button, the change list and the
      // tab captions through UpdatePanel.
      dc.PropertyChanged += new PropertyChangedEventHandler(dc_PropertyChanged);

      tc_SelectedIndexChanged(tabControl1, null);
    }

    private void tabControl1_TabIndexChanged(object sender, EventArgs e)
    {
    }

    private void dc_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      UpdatePanel();
    }

    /// <summary>
    /// Mirrors dc's pending changes. Apply is enabled only when the form is online and dc reports
    /// changes. The list box gets one line per changed property in CacheUpdate, which is keyed by
    /// config Key and then by property name. Single throws unless exactly one config in dc.Configs
    /// has that Key, so keys must be unique there.
    /// </summary>
    private void UpdatePanel()
    {
      btn_Apply.Enabled = IsOffline == false && dc.IsChanged == true;

      // re-fill listbox
      listBox1.Items.Clear();
      foreach (KeyValuePair<string, Dictionary<string, object>> kvp in dc.CacheUpdate)
      {
        foreach (KeyValuePair<string, object> par in dc.CacheUpdate[kvp.Key])
        {
          BaseConfig c = dc.Configs.Where(q => q.Key.Equals(kvp.Key)).Single();
          string confstr = Translate.GetConfigString(c.GetType().Name);
          string namestr = Translate.GetConfigPropertyString(c.GetType().Name, par.Key);

          // Line formats are "Cfg[2]-Prop" for an IndexConfig, the port name in brackets for a
          // PortBaseConfig, and "Cfg-Prop" otherwise. IndexConfig is tested first, so a config
          // that matches both shows its index.
          if (c is IndexConfig) listBox1.Items.Add(string.Format("{0}[{2}]-{1}", confstr, namestr, ((IndexConfig)c).Index));
          else if (c is PortBaseConfig) listBox1.Items.Add(string.Format("{0}[{2}]-{1}", confstr, namestr, ((PortBaseConfig)c).PortName));
          else listBox1.Items.Add(string.Format("{0}-{1}", confstr, namestr));
        }
      }

      // Invalidating with children repaints every nested tab header, so tc_DrawItem recomputes the
      // bold captions after each change.
      tabControl1.Invalidate(true);
    }

    /// <summary>
    /// Null configs are skipped, so a feature the device lacks produces no page.
    /// </summary>
    private void AddConfig(BaseConfig c)
    {
      if (c == null) return;

      AddTabPage(tabControl1, c);
    }
    /// <summary>
    /// Wraps a new nested TabControl in a new page of tc and returns the inner control. tname
    /// becomes the page Name, which the parent level reports in help requests, and txt becomes the
    /// caption. The inner control is owner-drawn like the top level, so edited pages turn bold at
    /// every depth. Callers usually set the inner control's Name, which becomes the help group for
    /// its own pages.
    /// </summary>
    private TabControl AddTabControl(TabControl tc, string tname, string txt)
    {
      TabPage tp = new TabPage();
      tp.BackColor = Color.FromArgb(189, 222, 202);
      tp.AutoScroll = false;
      tp.Name = tname;
      tp.Text = txt;

      TabControl tcd = new TabControl();
      tcd.Dock = System.Windows.Forms.DockStyle.Fill;
      tcd.DrawMode = TabDrawMode.OwnerDrawFixed;
      tcd.DrawItem += new DrawItemEventHandler(tc_DrawItem);

      tp.Controls.Add(tcd);
      tc.TabPages.Add(tp);

      return tcd;
    }
    /// <summary>
    /// Handler for groups whose pages each hold a nested TabControl, such as Ports, Rings, ETH, BUS
    /// and CM. It inspects only the first control on the newly selected page. If that control is a
    /// TabControl with a selected page, it sends a help request with the inner control's Name and
    /// that page's Name. In every case it returns after the first control.
    /// </summary>
    private void tc_PageSelectedIndexChanged(object sender, EventArgs e)
    {
      if (sender is TabControl)
      {
        foreach (Control c in ((TabControl)sender).SelectedTab.Controls)
        {
          if (c is TabControl == false) return;
          TabControl tc = (TabControl)c;
          if (tc.SelectedTab == null) return; // a port without configs (Eva, Adam)

          Rensatix.Help.TabPageSelectedReq tpsr = new Rensatix.Help.TabPageSelectedReq(tc.Name, tc.SelectedTab.Name);
          Project.CallHelpRequest(tpsr);

          return;
        }
      }
    }
    /// <summary>
    /// Descends recursively through the first nested TabControl on each selected page until it
    /// reaches a page without one, then requests help with that innermost control's Name and
    /// selected page Name. Example: top page "Ports", then the selected port page inside the
    /// "Ports" control, then a PortVlanBaseConfig page inside that port's "Port" control, gives the
    /// request ("Port", "PortVlanBaseConfig"). e may be null, as in the initial call from
    /// UpdateConfigs.
    /// </summary>
    private void tc_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (sender is TabControl)
      {
        TabControl tc = (TabControl)sender;
        if (tc.SelectedTab == null) return;
        TabControl tci = ((TabControl)sender).SelectedTab.Controls.OfType<TabControl>().FirstOrDefault();
        if (tci != null) tc_SelectedIndexChanged(tci, e);
        else
        {
          Rensatix.Help.TabPageSelectedReq tpsr = new Rensatix.Help.TabPageSelectedReq(tc.Name, tc.SelectedTab.Name);
          Project.CallHelpRequest(tpsr);
        }
      }
    }
    /// <summary>
    /// When the SELROVO group switches to its event or action table page, combo controls that use
    /// the DeviceId parser are rebuilt from selrovo_items, so devices added through the device list
    /// dialog appear. Find searches all descendants by the control Name "ComboValueControl", and
    /// the cast assumes every match is a ComboValueControl.
    /// </summary>
    private void tc_SelrovoIndexChanged(object sender, EventArgs e)
    {
      if (sender is TabControl)
      {
        TabControl tc = (TabControl)sender;
        if (tc.SelectedTab.Name == "SelrovoEventTableConfig" ||
            tc.SelectedTab.Name == "SelrovoActionTableConfig")
        {
          Control[] cisin = tc.Controls.Find("ComboValueControl", true);
          for(int i=0; i<cisin.Length; i++)
          {
            Control ci=cisin[i];
            ComboValueControl cv = (ComboValueControl)ci;
            if (cv.Parser != Rensatix.Controls.ComboParserType.DeviceId) continue;
            // The current selection is saved before the list is cleared and restored afterwards,
            // so the chosen device id survives the rebuild.
            object val = cv.Value;
            cv.ClearList();
            cv.CreateList(cv.Parser, selrovo_items);
            cv.Value = val;
          }
        }
      }
    }

    /// <summary>
    /// Draws each tab caption centred without wrapping. The caption is bold when the page contains
    /// a ValueControl that is not at its default, and a selected tab gets the same green background
    /// as the pages.
    /// </summary>
    private void tc_DrawItem(object sender, DrawItemEventArgs e)
    {
      Font drawFont = e.Font;
      string drawCaption = ((TabControl)sender).TabPages[e.Index].Text;
      StringFormat drawFormat = new StringFormat(StringFormatFlags.NoWrap);
      drawFormat.Alignment = StringAlignment.Center;
      drawFormat.LineAlignment = StringAlignment.Center;
      System.Drawing.Brush drawBrush = System.Drawing.Brushes.Black;


      if (HasControlDefaultValues(((TabControl)sender).TabPages[e.Index].Controls) == false)
      {
        drawFont = new Font(e.Font, FontStyle.Bold);
      }

      if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
      {
        e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(189, 222, 202)), e.Bounds);
      }

      e.Graphics.DrawString(drawCaption, drawFont, drawBrush, e.Bounds, drawFormat);
    }

    /// <summary>
    /// Depth-first walk of a control tree. It returns false as soon as any ValueControl at any
    /// depth reports IsDefault false, and true for an empty collection. Children of a ValueControl
    /// are searched as well.
    /// </summary>
    private bool HasControlDefaultValues(Control.ControlCollection cc)
    {
      foreach (Control c in cc)
      {
        if (c is ValueControl)
          if (((ValueControl)c).IsDefault == false)
            return false;

        if (HasControlDefaultValues(c.Controls) == false)
          return false;
      }
      return true;
    }

    // new ip-addresses
    private void AddRAIpTable(TabControl tc)
    {
      // Adds a group with one row per RAIpBaseConfig to the FlowLayoutPanel of the last page of
      // tc, and does nothing when there are none. Only IpAddr and bool properties get controls.
      // Each label carries a 1-based row number, so a property of the second config is labelled
      // "<translated name> 2".
      IEnumerable<BaseConfig> ie = dc.Configs.Where(c => c is RAIpBaseConfig);
      if (ie.Count() <= 0) return;

      FlowLayoutPanel flp0 = null;
      // The last page must hold at least one control, because Controls[0] is read directly. That
      // control is used as the parent only when it is a FlowLayoutPanel.
      if (tc.TabPages[tc.TabPages.Count - 1].Controls[0] is FlowLayoutPanel)
        flp0 = (FlowLayoutPanel)tc.TabPages[tc.TabPages.Count - 1].Controls[0];

      FlowLayoutPanel flp1 = new FlowLayoutPanel();
      flp1.Size = new Size(flp0.Size.Width - 50, 0);
      flp1.Location = new Point((flp0.Size.Width / 2) - (flp1.Size.Width / 2), 15);
      flp1.AutoSize = true;
      flp1.FlowDirection = FlowDirection.TopDown;

      int idx = 0;
      foreach (BaseConfig c in ie)
      {
        idx++;
        FlowLayoutPanel flow = new FlowLayoutPanel();

        flow.Size = new Size(flp1.Size.Width - 50, 0);
        flow.Location = new Point((flp1.Size.Width / 2) - (flp1.Size.Width / 2), 15);
        flow.AutoSize = true;
        flow.FlowDirection = FlowDirection.LeftToRight;
        // Each row first sizes itself through AutoSize. rowflp_HandleCreated then fixes that size
        // and adds 50 pixels of width.
        flow.HandleCreated += new EventHandler(rowflp_HandleCreated);

        foreach (System.Reflection.PropertyInfo pi in c.GetType().GetProperties())
        {
          // ValueDoNotDisplay hides a property from the row.
          if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
            continue;

          ValueControl vc = null;
          object val = pi.GetValue(c, null);
          if (pi.PropertyType.Equals(typeof(IpAddr)))
            vc = new TextValueControl(TextValueType.IpAddr);
          else if (pi.PropertyType.Equals(typeof(bool)))
          {
            vc = new BoolValueControl();
            vc.Margin = new System.Windows.Forms.Padding(3, 15, 3, 3);
          }
          else continue;

          vc.Description = string.Format("{0} {1}", Translate.GetConfigPropertyString(c.GetType().Name, pi.Name), idx);
          vc.Value = val;
          vc.ValueDefault = val;
          vc.ReadOnly = pi.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0;

          vc.TagConfig = c;
          vc.TagPropName = pi.Name;

          vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);
          vcs.Add(vc);
          flow.Controls.Add(vc);
        }
        // Rows stack top-down inside flp1. The group box caption comes from the first config's
        // translated type name.
        flp1.Controls.Add(flow);
      }

      GroupBox gb = new GroupBox();
      gb.Text = Translate.GetConfigString(ie.First().GetType().Name);
      gb.AutoSize = true;
      gb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      gb.Margin = new System.Windows.Forms.Padding(0, 10, 0, 0);
      gb.Controls.Add(flp1);


      if (tc.TabPages[tc.TabPages.Count - 1].Controls[0] is FlowLayoutPanel)
        flp0.Controls.Add(gb);
    }
    /// <summary>
    /// Once the handle exists, AutoSize has already produced a size. Turning AutoSize off and
    /// adding 50 to the width keeps the row at a fixed size, for example an autosized 300×40 row
    /// becomes a fixed 350×40 row.
    /// </summary>
    void rowflp_HandleCreated(object sender, EventArgs e)
    {
      if (sender is FlowLayoutPanel)
      {
        FlowLayoutPanel flp = ((FlowLayoutPanel)sender);
        Size s = flp.Size;
        flp.AutoSize = false;
        flp.Size = new Size(s.Width + 50, s.Height);
      }
    }

    /// <summary>
    /// Builds a page of 64 remap rows captioned "#01" to "#64" with the D2 format, each bound to
    /// dc.RemDev. UpdateConfigs calls the two-argument overload instead, which shows
    /// RemapTable2Config entries.
    /// </summary>
    private void AddTabRemap(TabControl tc)
    {
      TabPage tp = new TabPage();
      tp.BackColor = Color.FromArgb(189, 222, 202);
      tp.AutoScroll = true;
      tp.Text = "Remap";

      FlowLayoutPanel flp1 = new FlowLayoutPanel();
      flp1.Size = new Size(tc.Size.Width - 50, 0);
      flp1.Location = new Point(tc.Size.Width / 2 - flp1.Size.Width / 2, 0);
      flp1.AutoSize = true;
      flp1.FlowDirection = FlowDirection.TopDown;
      for (int i = 0; i < 64; i++)
      {
        Rem_RowControl la1 = new Rem_RowControl();
        la1.LineName = string.Format("#{0:D2}", i + 1);
        la1.RemapDevice = dc.RemDev;

        flp1.Controls.Add(la1);
      }

      tp.Controls.Add(flp1);

      tc.TabPages.Add(tp);
    }

    /// <summary>
    /// The IN group exists only when an InputDigConfig is present. The EZS table is added only
    /// alongside the digital inputs, and AddTableFlow skips it when it is empty.
    /// </summary>
    private void AddTabIn(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Configs.OfType<InputDigConfig>().Count() == 0) return;
      TabControl tc = AddTabControl(tcm, "IN", "IN");
      tc.Name = "CFG";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      AddTableFlow(tc, dc.Configs.OfType<InputDigConfig>().ToArray());
      AddTableFlow(tc, dc.Configs.OfType<InputEzsConfig>().ToArray());
    }
    /// <summary>
    /// The OUT group exists only when an OutputDigConfig is present.
    /// </summary>
    private void AddTabOut(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Configs.OfType<OutputDigConfig>().Count() == 0) return;
      TabControl tc = AddTabControl(tcm, "OUT", "OUT");
      tc.Name = "CFG";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      AddTableFlow(tc, dc.Configs.OfType<OutputDigConfig>().ToArray());
    }

    // ip watch tables
    private void AddTabWdg(TabControl tcm, DeviceConfigurator dc)
    {
      // The watchdog table goes directly into the given control, with no nested group.
      // AddTableFlow captions it "IP Watchdog".
      AddTableFlow(tcm, dc.Configs.OfType<IpWatchBaseConfig>().ToArray());
    }
    /// <summary>
    /// The SMTP group holds the main page, an optional logger page that AddTabPage skips when null,
    /// and the address and line tables. SingleOrDefault throws if more than one logger config
    /// exists.
    /// </summary>
    private void AddTabSmtp(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Smtp == null) return;

      TabControl tc = AddTabControl(tcm, "SMTP", "SMTP");
      tc.Name = "CFG";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      AddTabPage(tc, dc.Smtp);
      AddTabPage(tc, dc.Configs.OfType<SmtpLoggerBaseConfig>().SingleOrDefault());
      AddTableFlow(tc, dc.Configs.OfType<SmtpAddressesBaseConfig>().ToArray());
      AddTableFlow(tc, dc.Configs.OfType<SmtpLineConfig>().ToArray());
    }
    /// <summary>
    /// The CAM group exists only when a basic camera table exists. The text and URL tables are
    /// added when present.
    /// </summary>
    private void AddTabCam(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Configs.OfType<CameraBasicTableConfig>().Count() == 0) return;
      TabControl tc = AddTabControl(tcm, "CAM", "CAM");
      tc.Name = "CFG";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      AddTableFlow(tc, dc.Configs.OfType<CameraBasicTableConfig>().ToArray());
      AddTableFlow(tc, dc.Configs.OfType<CameraTextTableConfig>().ToArray());
      AddTableFlow(tc, dc.Configs.OfType<CameraUrlTableConfig>().ToArray());
    }
    /// <summary>
    /// selrovo_cmbin, selrovo_cmbout and the device seeding must come before the tables, because
    /// AddFlowInside binds the row selectors to those lists. The group runs two selection handlers,
    /// one for help and one for the combo refresh.
    /// </summary>
    private void AddTabSelrovo(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Configs.OfType<SelrovoBaseConfig>().Count() == 0) return;
      TabControl tc = AddTabControl(tcm, "SELROVO", "SELROVO");
      tc.Name = "SELROVO";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);
      tc.SelectedIndexChanged += new EventHandler(tc_SelrovoIndexChanged);

      selrovo_cmbin =SelrovoRowIoControl.CreateIn(Project, Element);
      selrovo_cmbout = SelrovoRowIoControl.CreateOut(Project, Element);
      // Every IdDev referenced by an event or action row is added to selrovo_items, so those
      // devices can appear in combos before the device list dialog is ever opened.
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
    /// Adds one item per distinct IdDev that is not already known, with DevProduct left empty. A
    /// null array is ignored. The event-table overload below follows the same rule.
    /// </summary>
    private void Selrovo_AddNewDevices(SelrovoActionTableConfig[] aa)
    {
      if (aa == null) return;

      foreach (SelrovoActionTableConfig a in aa)
      {
        if (selrovo_items.Where(m => m.IdDev == a.IdDev).Count() > 0)
          continue;

        Selrovo_DeviceItem item = new Selrovo_DeviceItem();
        item.IdDev = a.IdDev;
        item.DevProduct = "";
        selrovo_items.Add(item);
      }
    }
    private void Selrovo_AddNewDevices(SelrovoEventTableConfig[] aa)
    {
      if (aa == null) return;

      foreach (SelrovoEventTableConfig a in aa)
      {
        if (selrovo_items.Where(m => m.IdDev == a.IdDev).Count() > 0)
          continue;

        Selrovo_DeviceItem item = new Selrovo_DeviceItem();
        item.IdDev = a.IdDev;
        item.DevProduct = "";
        selrovo_items.Add(item);
      }
    }

    // audio
    private void AddTabAudio(TabControl tcm, DeviceConfigurator dc)
    {
      // The AUDIO group is gated on Configs containing an AudioBaseConfig, but its pages come from
      // dc.AudioBase, one page per entry.
      if (dc.Configs.OfType<AudioBaseConfig>().Count() == 0) return;

      TabControl tc = AddTabControl(tcm, "AUDIO", "AUDIO");
      tc.Name = "AUDIO";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      foreach (AudioBaseConfig c in dc.AudioBase)
        AddTabPage(tc, c);
    }

    // Tcp Conn
    private void AddTabTcpConn(TabControl tcm, DeviceConfigurator dc)
    {
      // The TCP group holds the connection event table and exists only when at least one such
      // config is present.
      if (dc.Configs.OfType<TcpConnEventBaseConfig>().Count() == 0) return;
      TabControl tc = AddTabControl(tcm, "TCP", "TCP");
      tc.Name = "CFG";
      tc.SelectedIndexChanged += new EventHandler(tc_SelectedIndexChanged);

      AddTableFlow(tc, dc.Configs.OfType<TcpConnEventBaseConfig>().ToArray());
    }
    /// <summary>
    /// Syslog is a single page placed directly in the parent, without a nested group.
    /// SingleOrDefault throws if several configs exist.
    /// </summary>
    private void AddTabSyslog(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Configs.OfType<SyslogBaseConfig>().Count() == 0) return;
      AddTabPage(tcm, dc.Configs.OfType<SyslogBaseConfig>().SingleOrDefault());
    }
    /// <summary>
    /// The TRAPS group exists only when a destination IP trap config exists. Each trap table or
    /// page is added when present, and the destination table comes last.
    /// </summary>
    private void AddTabTrap(TabControl tcm, DeviceConfigurator dc)
    {
      if (dc.Configs.OfType<DstIpTrapConfig>().Count() == 0) return;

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

    // Remap Operation Mode
    private void AddTabRemap(TabControl tcm, DeviceConfigurator dc)
    {
      // Shows RemapTable2Config entries as a table directly in the parent; each entry's row is
      // built by AddFlowInside.
      AddTableFlow(tcm, dc.Configs.OfType<RemapTable2Config>().ToArray());
    }

    // ezs & dig tables
    private void AddTableFlow(TabControl tc, IndexConfig[] lst)
    {
      // Builds one page for a list of same-type indexed configs, with one group box per entry,
      // stacked top-down. An empty list adds nothing, and lst[0] decides the page Name, which is
      // the help key, and the caption.
      if (lst.Length == 0) return;

      TabPage tp = new TabPage();
      tp.BackColor = Color.FromArgb(189, 222, 202);
      tp.AutoScroll = true;
      tp.Name = lst[0].GetType().Name;
      // IP watchdog types get a fixed caption. Others get their translated type name. Either
      // caption is padded with one space on each side, so "Inputs" becomes " Inputs ".
      if (lst[0].GetType().IsSubclassOf(typeof(IpWatchBaseConfig))) tp.Text = "IP Watchdog";
      else tp.Text = Translate.GetConfigString(lst[0].GetType().Name);
      tp.Text=" "+tp.Text+" ";

      FlowLayoutPanel flp1 = new FlowLayoutPanel();
      flp1.Size = new Size(tc.Size.Width - 50, 0);
      flp1.Location = new Point(tc.Size.Width / 2 - flp1.Size.Width / 2, 0);
      flp1.AutoSize = true;
      flp1.FlowDirection = FlowDirection.TopDown;

      // fill the tables
      for (int i = 0; i < lst.Length; i++)
      {
        // Group titles default to the config Key. Each type handled below replaces that with its
        // own name property, and any other type keeps the Key.
        string Base = lst[i].Key;
        Type t = lst[i].GetType();
        if (t.IsSubclassOf(typeof(TrapTableBaseConfig)))
        {
          TrapTableBaseConfig c1 = (TrapTableBaseConfig)lst[i];
          Base =  string.Format("{0}", c1.TrapName, c1.Index);
        }
        else if (t.Equals(typeof(InputEzsConfig)))
        {
          InputEzsConfig c1 = (InputEzsConfig)lst[i];
          Base = string.Format("{0}", c1.EzsName);
        }
        else if (t.Equals(typeof(InputDigConfig)))
        {
          InputDigConfig c1 = (InputDigConfig)lst[i];
          Base = string.Format("{0}", c1.DigName);
        }
        else if (t.Equals(typeof(OutputDigConfig)))
        {
          OutputDigConfig c1 = (OutputDigConfig)lst[i];
          Base = string.Format("{0}", c1.DigName);
        }
        else if (t.Equals(typeof(SmtpLineConfig)))
        {
          SmtpLineConfig c1 = (SmtpLineConfig)lst[i];
          Base = string.Format("{0}", c1.LineName);
        }
        else if (t.IsSubclassOf(typeof(SmtpAddressesBaseConfig)))
        {
          SmtpAddressesBaseConfig c1 = (SmtpAddressesBaseConfig)lst[i];
          Base = string.Format("{0}", c1.LineName);
        }
        else if (t.Equals(typeof(RemapTable2Config)))
        {
          RemapTable2Config c1 = (RemapTable2Config)lst[i];
          Base = string.Format("{0}", c1.LineName);
        }
        else if (t.Equals(typeof(CameraBasicTableConfig)))
        {
          CameraBasicTableConfig c1 = (CameraBasicTableConfig)lst[i];
          Base = string.Format("{0}", c1.CameraName);
        }
        else if (t.Equals(typeof(CameraTextTableConfig)))
        {
          CameraTextTableConfig c1 = (CameraTextTableConfig)lst[i];
          Base = string.Format("{0}", c1.CameraName);
        }
        else if (t.Equals(typeof(CameraUrlTableConfig)))
        {
          CameraUrlTableConfig c1 = (CameraUrlTableConfig)lst[i];
          Base = string.Format("{0}", c1.CameraName);
        }
        else if (t.IsSubclassOf(typeof(SelrovoTableBaseConfig)))
        {
          SelrovoTableBaseConfig c1 = (SelrovoTableBaseConfig)lst[i];
          Base = string.Format("{0}", c1.SelrovoName);
        }
        else if (t.IsSubclassOf(typeof(TcpConnEventBaseConfig)))
        {
          TcpConnEventBaseConfig c1 = (TcpConnEventBaseConfig)lst[i];
          Base = string.Format("{0}", c1.Name);
        }
        else if (t.IsSubclassOf(typeof(IpWatchBaseConfig)))
        {
          IpWatchBaseConfig c1 = (IpWatchBaseConfig)lst[i];
          // Example with PortName "P3", translated type "W" and Index 0: the title is "P3 - W[1]".
          // With an empty PortName it is "W[1]". PortName must not be null, because Length is
          // read.
          if (c1.PortName.Length > 0) 
            Base = string.Format("{2} - {0}[{1}]", Translate.GetConfigString(lst[i].GetType().Name), c1.Index + 1, c1.PortName);
          else
            Base = string.Format("{0}[{1}]", Translate.GetConfigString(lst[i].GetType().Name), c1.Index + 1);
        }

        AddFlowInside(flp1, lst[i], Base);
      }

      tp.Controls.Add(flp1);

      tc.TabPages.Add(tp);
    }

    // single tables
    private void AddTabPage(TabControl tc, BaseConfig c)
    {
      // Builds one page for a single config, with a field control per displayable property,
      // stacked top-down. Null configs are skipped.
      if (c == null) return;

      TabPage tp = new TabPage();
      tp.BackColor = Color.FromArgb(189, 222, 202);
      tp.AutoScroll = true;

      // The port sub-config types take the base type's name as page Name and caption, so help
      // requests use the same key whatever the exact port variant.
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

      FlowLayoutPanel flp1 = new FlowLayoutPanel();
      flp1.Size = new Size(tc.Size.Width - 50, 0);
      flp1.Location = new Point(tc.Size.Width / 2 - flp1.Size.Width / 2, 0);
      flp1.AutoSize = true;
      flp1.FlowDirection = FlowDirection.TopDown;

      // For each property: a ValueButton attribute produces a button instead of a value control,
      // and ValueDoNotDisplay skips the property. The supported types are bool, MultiBools, enum
      // (radio buttons when ValueRadioButton is set), string, IpAddr, IpMask and int. Properties
      // of any other type get no control.
      foreach (System.Reflection.PropertyInfo pi in c.GetType().GetProperties())
      {
        if (pi.GetCustomAttributes(typeof(ValueButtonAttribute), true).Length > 0)
        {
          ButtonControl bc = new ButtonControl();
          bc.SetDescription(Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          bc.MyClick += new EventHandler(bc_MyClick);
          bc.MyConfig = c;
          // ButtonEnum decides which action bc_MyClick runs, and MyConfig links the button to its
          // config.
          bc.ButtonEnum = (pi.GetCustomAttributes(typeof(ValueButtonAttribute), true)[0] as ValueButtonAttribute).ButtonEnum;
          flp1.Controls.Add(bc);

          continue;
        }

        if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
          continue;

        ValueControl vc = null;
        object val = pi.GetValue(c, null);
        if (pi.PropertyType.Equals(typeof(bool))) vc = new BoolValueControl();
        else if (pi.PropertyType.Equals(typeof(MultiBools))) vc = new MultiBoolValueControl((MultiBools)val);
        else if (pi.PropertyType.IsEnum)
        {
          if (pi.GetCustomAttributes(typeof(ValueRadioButtonAttribute), true).Length > 0) vc = new EnumRadioValueControl(pi.PropertyType);
          else vc = new EnumValueControl(pi.PropertyType);
        }
        else if (pi.PropertyType.Equals(typeof(string))) vc = new TextValueControl();
        else if (pi.PropertyType.Equals(typeof(IpAddr))) vc = new TextValueControl(TextValueType.IpAddr);
        else if (pi.PropertyType.Equals(typeof(IpMask))) vc = new TextValueControl(TextValueType.IpMask);
        else if (pi.PropertyType.Equals(typeof(int)))
        {
          IntValueControl ic = new IntValueControl();
          if (pi.GetCustomAttributes(typeof(ValueShowHexAttribute), true).Length > 0) ic.HexDisplay = true;
          // Optional attributes set the minimum, maximum, decimal places, step and hex display of
          // an int field. ValUpdate is called after all of them are set.
          if (pi.GetCustomAttributes(typeof(ValueMinValueAttribute), true).Length > 0)
          {
            ValueMinValueAttribute vmia = (ValueMinValueAttribute)pi.GetCustomAttributes(typeof(ValueMinValueAttribute), true)[0];
            ic.MinVal = vmia.MinValue;
          }
          if (pi.GetCustomAttributes(typeof(ValueMaxValueAttribute), true).Length > 0)
          {
            ValueMaxValueAttribute vmaa = (ValueMaxValueAttribute)pi.GetCustomAttributes(typeof(ValueMaxValueAttribute), true)[0];
            ic.MaxVal = vmaa.MaxValue;
          }
          if (pi.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true).Length > 0)
          {
            ValueDecimalPointAttribute vdpa = (ValueDecimalPointAttribute)pi.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true)[0];
            ic.DecPoint = vdpa.DecimalPlaces;
          }
          if (pi.GetCustomAttributes(typeof(ValueIncValueAttribute), true).Length > 0)
          {
            ValueIncValueAttribute viva = (ValueIncValueAttribute)pi.GetCustomAttributes(typeof(ValueIncValueAttribute), true)[0];
            ic.IncVal = viva.IncValue;
          }
          ic.ValUpdate();
          vc = ic;
        }
        else continue;

        vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pi.Name);
        // Value and ValueDefault both start at the config's current value, so the control starts
        // unedited. btn_Apply_Click later moves ValueDefault to the applied value.
        vc.Value = val;
        vc.ValueDefault = val;
        // ValueReadOnly locks the control against editing.
        vc.ReadOnly = pi.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0;

        // The tags link the control back to its config property. vc_ValueChanged writes through
        // them, and dc_ConfigPropertyChanged finds controls by them. vcs keeps every control so
        // Apply can reset the defaults.
        vc.TagConfig = c;
        vc.TagPropName = pi.Name;

        vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);
        vcs.Add(vc);
        
        flp1.Controls.Add(vc);

        // Registers the controls that vc_ValueChanged cross-checks. For
        // EthernetSwitchBusV25Config, TcpPortBus and RxBusAddr are stored as "TcpPortBus2" and
        // "RxBusAddr2", so they stay apart from the Lan485 keys. The IP config's Ip and Mask
        // become "IpDeviceAddr" and "IpDeviceMask". Dictionary.Add throws ArgumentException for a
        // key that is already present.
        if (c.GetType().Name.Equals("EthernetLan485V21Config"))
        {
          if (pi.Name == "TcpPortBus") svc.Add("TcpPortBus", vc);
          else if (pi.Name == "RxAddr") svc.Add("RxAddr", vc);
          else if (pi.Name.StartsWith("TxAddr")) svc.Add(pi.Name, vc);
        }
        else if (c.GetType().Name.Equals("EthernetSwitchBusV25Config"))
        {
          if (pi.Name == "TcpPortBus") svc.Add("TcpPortBus2", vc);
          else if (pi.Name == "RxBusAddr") svc.Add("RxBusAddr2", vc);
          else if (pi.Name.StartsWith("TxBusAddr")) svc.Add(pi.Name, vc);
        }
        else if (c.GetType().Name.Equals("EthernetSwitchIoV41Config"))
        {
          if (pi.Name == "RxIoAddr") svc.Add("RxIoAddr2", vc);
        }
        else if (c.GetType().Name.Equals("AudioStreamV38Config"))
        {
          if (pi.Name == "Mode") svc.Add("AudioStreamV38ConfigMode", vc);
          else if (pi.Name == "Codec") svc.Add("AudioStreamV38ConfigCodec", vc);
        }
        else if (c.GetType().Name.Equals("IpIxnerenConfig"))
        {
          if (pi.Name == "IpManagement") svc.Add("IpManagement", vc);
          else if (pi.Name == "Ip") svc.Add("IpDeviceAddr", vc);
          else if (pi.Name == "Mask") svc.Add("IpDeviceMask", vc);
        }
      }

      tp.Controls.Add(flp1);

      tc.TabPages.Add(tp);
    }

    // SelrovoButtons
    void bc_MyClick(object sender, EventArgs e)
    {
      // Runs the action of a ButtonControl, chosen by its ButtonEnum. Values not listed in the
      // switch do nothing.
      if (sender is ButtonControl == false) return;

      ButtonControl bc = (ButtonControl)sender;
      switch (bc.ButtonEnum)
      {
        // Opens the audio file dialog for the current device and waits for it to close.
        case ValueButtonEnum.AudioFiles:
          {
            Rensatix.Forms.AudioFileForm f = new AudioFileForm();
            f.Dev = Dev;
            f.ShowDialog();
          }
          break;
        // After the device list dialog closes, its devices are merged into selrovo_items: known
        // ids get their DevProduct updated and new ids are appended. Devices not yet in the
        // project's "Devices" table are then added as rows tied to Element.Serial.
        case ValueButtonEnum.SelrovoDeviceList:
          {
            Rensatix.Forms.SelrovoDeviceListForm mdl = new Rensatix.Forms.SelrovoDeviceListForm();
            mdl.Dev = Dev;
            mdl.ShowDialog();

            foreach (Selrovo_DeviceItem m in mdl.SelrovoDevices)
            {
              if (selrovo_items.Where(q => q.IdDev == m.IdDev).Count() > 0)
                selrovo_items.Where(q => q.IdDev == m.IdDev).Single().DevProduct = m.DevProduct;
              else selrovo_items.Add(m);
            }

            // external devices are saved to the project
            SelrovoTable_Devices mdv = (SelrovoTable_Devices)Project.SelrovoTables.GetTable("Devices");
            // Set once any row is added. The Selrovo lists are then rebuilt from the project, and
            // every rebuilt entry, not only the new ones, is appended to the existing lists.
            bool UpdateEthIo = false;
            foreach (Rensatix.Devices.Selrovo_DeviceItem m in mdl.SelrovoDevices)
            {
              // SelrovoId is parsed with int.Parse, so a non-numeric id in the table throws.
              // Devices whose id is already present are skipped.
              if (mdv.Rows.Cast<SelrovoRow_Device>().Where(q => int.Parse(q.SelrovoId) == m.IdDev).Count() > 0) continue;

              Rensatix.Selrovo.SelrovoRow_Device r = new Rensatix.Selrovo.SelrovoRow_Device();
              r.SelrovoId = m.IdDev.ToString();
              r.SelrovoProduct = m.DevProduct;
              r.SelrovoDescription = m.Description;

              // Without Element no row is added for this device.
              if (Element == null) continue;
              r.ConnId = Element.Serial;
                
              UpdateEthIo = true;
              Project.AddSelrovoDevice(r);
            }

            if (UpdateEthIo)
            {
              ListCmbIdDevReg newmios_cmbin = SelrovoRowIoControl.CreateIn(Project, Element);
              foreach (CmbIdDevReg c in newmios_cmbin.Items)
              {
                Rensatix.RemapTest.CmbIdDevReg NewDevice = c;
                selrovo_cmbin.Add(NewDevice);
              }

              ListCmbIdDevReg newmios_cmbout = SelrovoRowIoControl.CreateOut(Project, Element);
              foreach (CmbIdDevReg c in newmios_cmbout.Items)
              {
                Rensatix.RemapTest.CmbIdDevReg NewDevice = c;
                selrovo_cmbout.Add(NewDevice);
              }
            }
          }
          break;
        // The four Selrovo commands share one pattern. The code reads one SNMP value and continues
        // only if it equals 1; otherwise it shows "Selrovo disabled". It then sets a command value
        // to 1 and shows "OK". Any exception, including a null Dev or Con or a result that cannot
        // be cast to int, shows "ERROR". The break inside try leaves the switch.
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

    // multitables
    // * Ezs *
    // * dig *
    // * 6097 *
    // * trap * switch antenna port etc.
    private void AddFlowInside(Control ctrl, BaseConfig c, string title)
    {
      // Builds one group box titled title for a single table entry and adds it to ctrl. Properties
      // with AlarmValue share one EzsValueControl, one slot per Idx. Other properties map by type
      // as in AddTabPage, with extra cases for remap rows, Selrovo event and action rows, and
      // Selrovo I/O selectors. Selrovo table entries flow left to right, so each entry forms one
      // line.
      if (c == null) return;

      FlowLayoutPanel flp1 = new FlowLayoutPanel();
      flp1.Size = new Size(ctrl.Size.Width - 50, 0);
      flp1.Location = new Point(ctrl.Size.Width / 2 - flp1.Size.Width / 2, 15);
      flp1.AutoSize = true;
      flp1.FlowDirection = FlowDirection.TopDown;
      if (c is SelrovoTableBaseConfig) flp1.FlowDirection = FlowDirection.LeftToRight;

      // ez is created for the first alarm property and added to the panel once. FinishMe is called
      // after all properties are done.
      EzsValueControl ez = null;
      // In Selrovo event and action tables, the first int property becomes the main selector and
      // each later int property becomes a dummy attached to it as a child.
      SelrovoRowIoControl selrovoIos = null;
      foreach (System.Reflection.PropertyInfo pi in c.GetType().GetProperties())
      {
        if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0)
          continue;

        ValueControl vc = null;
        {
          object val = pi.GetValue(c, null);

          if (pi.GetCustomAttributes(typeof(AlarmValueAttribute), true).Length > 0)
          {
            AlarmValueAttribute avc = (AlarmValueAttribute)pi.GetCustomAttributes(typeof(AlarmValueAttribute), true)[0];

            if (ez == null)
            {
              ez = new EzsValueControl();
              flp1.Controls.Add(ez);
            }
            // Alarm controls come from ez's slot for Idx rather than being added to the panel, and
            // they are not registered in svc.
            vc = ez.GetValueControl(avc.Idx);
            vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pi.Name);
            vc.Value = val;
            vc.ValueDefault = val;
            vc.ReadOnly = pi.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0;

            vc.TagConfig = c;
            vc.TagPropName = pi.Name;

            vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);
            vcs.Add(vc);
          }
          else
          {
            if (pi.PropertyType.Equals(typeof(bool))) vc = new BoolValueControl();
            else if (pi.PropertyType.Equals(typeof(RemapRow)))
            {
              // A RemapRow gets a row control only inside RemapTable2Config, with LineName
              // Index+1, so Index 0 shows "1".
              if (c.GetType().Equals(typeof(RemapTable2Config)))
              {
                RemapTable2Config pin = (RemapTable2Config)c;
                vc = new Rem_RowControl(dc.RemDev) { LineName = string.Format("{0}", pin.Index + 1) };
              }
            }
            else if (pi.PropertyType.Equals(typeof(SelrovoEventRow)))
            {
              if (c.GetType().Equals(typeof(SelrovoEventV01Config)))
              {
                SelrovoEventV01Config pin = (SelrovoEventV01Config)c;

                // For each event row, the Selrovo device XML resource is deserialized again. A
                // list with two fixed entries is built from it, and the row control is captioned
                // Index+1.
                string rstr = Resources.SelrovoFiles.ResourceManager.GetString("selrovo_devices");
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(rstr);
                MemoryStream stream = new MemoryStream(byteArray);
                XmlSerializer serializer = new XmlSerializer(typeof(Rensatix.Selrovo.Selrovo_Devices));
                Rensatix.Selrovo.Selrovo_Devices dd = (Rensatix.Selrovo.Selrovo_Devices)serializer.Deserialize(stream);
                List<Selrovo_Device> md = new List<Rensatix.Selrovo.Selrovo_Device>();
                md.Add(dd.newDevice(140120001, 48));
                md.Add(dd.newDevice(140122002, 56));

                Selrovo_EventRowControl me = new Selrovo_EventRowControl(md);
                me.LineName = string.Format("{0}", pin.Index + 1);

                vc = me;
              }
            }
            else if (pi.PropertyType.Equals(typeof(SelrovoActionRow)))
            {
              if (c.GetType().Equals(typeof(SelrovoActionV01Config)))
              {
                SelrovoActionV01Config pin = (SelrovoActionV01Config)c;

                // Action rows build the same two-entry device list from the same resource as event
                // rows.
                string rstr = Resources.SelrovoFiles.ResourceManager.GetString("selrovo_devices");
                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(rstr);
                MemoryStream stream = new MemoryStream(byteArray);
                XmlSerializer serializer = new XmlSerializer(typeof(Rensatix.Selrovo.Selrovo_Devices));
                Rensatix.Selrovo.Selrovo_Devices dd = (Rensatix.Selrovo.Selrovo_Devices)serializer.Deserialize(stream);
                List<Selrovo_Device> md = new List<Rensatix.Selrovo.Selrovo_Device>();
                md.Add(dd.newDevice(140120001, 48));
                md.Add(dd.newDevice(140122002, 56));

                Selrovo_ActionRowControl ma = new Selrovo_ActionRowControl(md);
                ma.LineName = string.Format("{0}", pin.Index + 1);

                vc = ma;
              }
            }
            else if (pi.PropertyType.Equals(typeof(MultiBools))) vc = new MultiBoolValueControl((MultiBools)val);
            else if (pi.PropertyType.IsEnum)
            {
              if (pi.GetCustomAttributes(typeof(ValueRadioButtonAttribute), true).Length > 0) vc = new EnumRadioValueControl(pi.PropertyType);
              else vc = new EnumValueControl(pi.PropertyType);
            }
            else if (pi.PropertyType.Equals(typeof(string)))
            {
              vc = new TextValueControl();
              // In the camera URL table, string properties get the long-text editor instead of the
              // plain text box.
              if (c.GetType().Equals(typeof(CameraUrlTableConfig))) vc = new TextValueControl(TextValueType.LongText);
            }
            else if (pi.PropertyType.Equals(typeof(IpAddr))) vc = new TextValueControl(TextValueType.IpAddr);
            else if (pi.PropertyType.Equals(typeof(IpMask))) vc = new TextValueControl(TextValueType.IpMask);
            else if (pi.PropertyType.Equals(typeof(int)))
            {
              if (c is SelrovoEventTableConfig)
              {
                if (selrovoIos == null)
                {
                  selrovoIos = new SelrovoRowIoControl();

                  if (pi.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
                  {
                    ValueComboAttribute vca = (ValueComboAttribute)pi.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
                    selrovoIos.ParserType = vca.ParserType;
                  }
                  selrovoIos.Project = Project;
                  // The main event selector is bound to selrovo_cmbin, which AddTabSelrovo must
                  // create first. Action rows use selrovo_cmbout instead.
                  selrovoIos.ChangeList(selrovo_cmbin);
                  vc = selrovoIos;
                }
                else
                {
                  SelrovoRowIoControlDummy md = new SelrovoRowIoControlDummy();
                  if (pi.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
                  {
                    ValueComboAttribute vca = (ValueComboAttribute)pi.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
                    md.ParserType = vca.ParserType;
                  }
                  // The dummy is linked both ways: MyParent points to the main selector, and the
                  // selector's MyChildren lists the dummy.
                  md.MyParent = selrovoIos;
                  selrovoIos.MyChildren.Add(md);
                  vc = md;
                }
              }
              else if (c is SelrovoActionTableConfig)
              {
                if (selrovoIos == null)
                {
                  selrovoIos = new SelrovoRowIoControl();

                  if (pi.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
                  {
                    ValueComboAttribute vca = (ValueComboAttribute)pi.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
                    selrovoIos.ParserType = vca.ParserType;
                  }
                  selrovoIos.Project = Project;
                  selrovoIos.ChangeList(selrovo_cmbout);
                  vc = selrovoIos;
                }
                else
                {
                  SelrovoRowIoControlDummy md = new SelrovoRowIoControlDummy();
                  if (pi.GetCustomAttributes(typeof(ValueComboAttribute), true).Length > 0)
                  {
                    ValueComboAttribute vca = (ValueComboAttribute)pi.GetCustomAttributes(typeof(ValueComboAttribute), true)[0];
                    md.ParserType = vca.ParserType;
                  }
                  md.MyParent = selrovoIos;
                  selrovoIos.MyChildren.Add(md);
                  vc = md;
                }
              }
              else
              {
                IntValueControl ic = new IntValueControl();
                if (pi.GetCustomAttributes(typeof(ValueShowHexAttribute), true).Length > 0) ic.HexDisplay = true;
                if (pi.GetCustomAttributes(typeof(ValueMinValueAttribute), true).Length > 0)
                {
                  ValueMinValueAttribute vmia = (ValueMinValueAttribute)pi.GetCustomAttributes(typeof(ValueMinValueAttribute), true)[0];
                  ic.MinVal = vmia.MinValue;
                }
                if (pi.GetCustomAttributes(typeof(ValueMaxValueAttribute), true).Length > 0)
                {
                  ValueMaxValueAttribute vmaa = (ValueMaxValueAttribute)pi.GetCustomAttributes(typeof(ValueMaxValueAttribute), true)[0];
                  ic.MaxVal = vmaa.MaxValue;
                }
                if (pi.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true).Length > 0)
                {
                  ValueDecimalPointAttribute vdpa = (ValueDecimalPointAttribute)pi.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true)[0];
                  ic.DecPoint = vdpa.DecimalPlaces;
                }
                if (pi.GetCustomAttributes(typeof(ValueIncValueAttribute), true).Length > 0)
                {
                  ValueIncValueAttribute viva = (ValueIncValueAttribute)pi.GetCustomAttributes(typeof(ValueIncValueAttribute), true)[0];
                  ic.IncVal = viva.IncValue;
                }
                ic.ValUpdate();
                vc = ic;
              }
            }
            else continue;

            vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, pi.Name);
            vc.Value = val;
            vc.ValueDefault = val;
            vc.ReadOnly = pi.GetCustomAttributes(typeof(ValueReadOnlyAttribute), true).Length > 0;

            vc.TagConfig = c;
            vc.TagPropName = pi.Name;

            vc.ValueChanged += new PropertyChangedEventHandler(vc_ValueChanged);
            vcs.Add(vc);

            flp1.Controls.Add(vc);

            // The same svc registrations as in AddTabPage, so table entries of these types take
            // part in the cross-field checks.
            if (c.GetType().Name.Equals("EthernetLan485V21Config"))
            {
              if (pi.Name == "TcpPortBus") svc.Add("TcpPortBus", vc);
              else if (pi.Name == "RxAddr") svc.Add("RxAddr", vc);
              else if (pi.Name.StartsWith("TxAddr")) svc.Add(pi.Name, vc);
            }
            else if (c.GetType().Name.Equals("EthernetSwitchBusV25Config"))
            {
              if (pi.Name == "TcpPortBus") svc.Add("TcpPortBus2", vc);
              else if (pi.Name == "RxBusAddr") svc.Add("RxBusAddr2", vc);
              else if (pi.Name.StartsWith("TxBusAddr")) svc.Add(pi.Name, vc);
            }
            else if (c.GetType().Name.Equals("EthernetSwitchIoV41Config"))
            {
              if (pi.Name == "RxIoAddr") svc.Add("RxIoAddr2", vc);
            }
            else if (c.GetType().Name.Equals("AudioStreamV38Config"))
            {
              if (pi.Name == "Mode") svc.Add("AudioStreamV38ConfigMode", vc);
              else if (pi.Name == "Codec") svc.Add("AudioStreamV38ConfigCodec", vc);
            }
            else if (c.GetType().Name.Equals("IpIxnerenConfig"))
            {
              if (pi.Name == "IpManagement") svc.Add("IpManagement", vc);
              else if (pi.Name == "Ip") svc.Add("IpDeviceAddr", vc);
              else if (pi.Name == "Mask") svc.Add("IpDeviceMask", vc);
            }
          }
        }
      }

      // FinishMe runs only when at least one alarm property was found.
      if (ez != null)
      {
        ez.FinishMe();
      }
      GroupBox gb = new GroupBox();
      gb.Text = title;
      gb.AutoSize = true;
      gb.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      gb.Controls.Add(flp1);
      ctrl.Controls.Add(gb);
    }

    /// <summary>
    /// vcs holds every value control created, in creation order. Apply resets their defaults, and
    /// dc_ConfigPropertyChanged searches it by tag. svc holds the controls that need cross-field
    /// checks, under the keys registered in AddTabPage and AddFlowInside.
    /// </summary>
    List<IValueConfig> vcs = new List<IValueConfig>();
    Dictionary<string, IValueConfig> svc = new Dictionary<string, IValueConfig>();

    // for auto TCP/UDP reset
    bool SkipValueChanged = false;
    /// <summary>
    /// The TCP/UDP warning is shown at most once per form instance. Later automatic corrections
    /// happen without a message.
    /// </summary>
    bool WasInformedUser = false;

    /// <summary>
    /// Handles each control edit. During bulk loads, SkipValueChanged makes it return without
    /// writing, because the configurator is then the source of the values. Otherwise, controls
    /// registered in svc get checks on related fields, and the control's value is then written into
    /// its config. Branches are chosen by TagPropName. Only registered controls pass the gate, so
    /// "Mode", "Codec", "Mask" and "Ip" can come only from the audio stream and IP configs.
    /// </summary>
    void vc_ValueChanged(object sender, PropertyChangedEventArgs e)
    {
      if (SkipValueChanged) return;

      ValueControl vc = (ValueControl)sender;
      if (svc.ContainsValue(vc))
      {
        if (vc.TagPropName == "Ip")
        {
          // Compares the new address as text with every DeviceElement in the project and warns on
          // the first match. The value is still written.
          IpAddr ip = (IpAddr)vc.Value;
          foreach (Element el in Project.Elements)
          {
            if (el is DeviceElement == false)
              continue;

            if (((DeviceElement)el).IpAddress.ToString().Equals(ip.ToString()))
            {
              ShowWarnDupIp();
              break;
            }
          }

        }        // manager on/off
        else if (vc.TagPropName == "IpManagement")
        {
          // Switching management off only warns; the value is still written.
          bool mg = (bool)vc.Value;
          if (mg == false) ShowWarnNoMgmt();
        }
        else if (vc.TagPropName == "TcpPortBus" && svc.ContainsKey("TcpPortBus"))
        {
          int tcp = (int)vc.Value;
          if (tcp != 0)
          {
            IpAddr udp1 = (IpAddr)svc["RxAddr"].Value;
            if (!udp1.Equals(IpAddr.Parse("0.0.0.0")))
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
        else if (vc.TagPropName == "TcpPortBus" && svc.ContainsKey("TcpPortBus2"))
        {
          // Runs only when no "TcpPortBus" key exists, because the branch above matches the same
          // property name first. It clears RxBusAddr2 and TxBusAddr1 to TxBusAddr5.
          int tcp = (int)vc.Value;
          if (tcp != 0)
          {
            IpAddr udp1 = (IpAddr)svc["RxBusAddr2"].Value;
            if (!udp1.Equals(IpAddr.Parse("0.0.0.0")))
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
        else if (vc.TagPropName == "RxAddr" && svc.ContainsKey("RxAddr"))
        {
          IpAddr udp = (IpAddr)vc.Value;

          if (!udp.Equals(IpAddr.Parse("0.0.0.0")) && udp.AddrBytes[0] < 224)
          {
            svc["RxAddr"].Value = IpAddr.Parse("0.0.0.0");
          }
          if (!udp.Equals(IpAddr.Parse("0.0.0.0")))
          {
            int tcp = (int)svc["TcpPortBus"].Value;
            if (tcp != 0)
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
        else if (vc.TagPropName == "RxBusAddr" && svc.ContainsKey("RxBusAddr2"))
        {
          IpAddr udp = (IpAddr)vc.Value;

          if (!udp.Equals(IpAddr.Parse("0.0.0.0")) && (udp.AddrBytes[0] != 239 || udp.AddrBytes[1] != 192))
          {

            if (udp.AddrBytes[0] > 224 && udp.AddrBytes[0] <= 239)
              MessageBox.Show(TextStrings.WarnUse192);
            else
            {
              MessageBox.Show(TextStrings.WarnUse192);
              svc["RxBusAddr2"].Value = IpAddr.Parse("239.192.1.1");
            }
          }
          // Any non-zero entry, including one that was just replaced, clears TcpPortBus2. The
          // warning is shown once.
          if (!udp.Equals(IpAddr.Parse("0.0.0.0")))
          {
            int tcp = (int)svc["TcpPortBus2"].Value;
            if (tcp != 0)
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
        else if (vc.TagPropName == "RxIoAddr" && svc.ContainsKey("RxIoAddr2"))
        {
          IpAddr udp = (IpAddr)vc.Value;

          if (!udp.Equals(IpAddr.Parse("0.0.0.0")) && (udp.AddrBytes[0] != 239 || udp.AddrBytes[1] != 191))
          {

            if (udp.AddrBytes[0] > 224 && udp.AddrBytes[0] <= 239)
              MessageBox.Show(TextStrings.WarnUse191);
            else
            {
              MessageBox.Show(TextStrings.WarnUse191);
              svc["RxIoAddr2"].Value = IpAddr.Parse("239.191.1.1");
            }
          }
        }
        else if (vc.TagPropName == "Mode")
        {
          // Duplex mode cannot use Mp3f44100. If that codec is selected, it is switched to
          // Pcma24000. Input and Output accept any codec.
          if (vc.Value.GetType().Equals(typeof(AudioModeDuplex)))
          {
            switch ((AudioModeDuplex)vc.Value)
            {
              case AudioModeDuplex.Duplex:
                if ((AudioCodecV38)svc["AudioStreamV38ConfigCodec"].Value == AudioCodecV38.Mp3f44100)
                  svc["AudioStreamV38ConfigCodec"].Value = AudioCodecV38.Pcma24000;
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
          // A codec change is checked against the current mode, so choosing Mp3f44100 while the
          // mode is Duplex is reverted to Pcma24000 at once.
          if (vc.Value.GetType().Equals(typeof(AudioCodecV38)))
          {
            AudioCodecV38 ac = (AudioCodecV38)vc.Value;
            switch ((AudioModeDuplex)svc["AudioStreamV38ConfigMode"].Value)
            {
              case AudioModeDuplex.Duplex:
                if ((AudioCodecV38)svc["AudioStreamV38ConfigCodec"].Value == AudioCodecV38.Mp3f44100)
                  svc["AudioStreamV38ConfigCodec"].Value = AudioCodecV38.Pcma24000;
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
          IpMask mask = (IpMask)vc.Value;
          // For an invalid mask, a warning is shown and the control is reset from its config. The
          // config still holds the previous mask, because the write back happens only at the end
          // of this method.
          if (mask.isValidMask() == false)
          {
            MessageBox.Show(TextStrings.WarnMask);
            svc["IpDeviceMask"].Value = vc.TagConfig.ReadProperty(vc.TagPropName);
          }
        }
      }

      // Every edit outside bulk loads reaches this write, whether or not a check above changed
      // anything.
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

    // complete tables
    private void AddTabPageTable(TabControl tc, BaseConfig[] cc, string tabname, string text)
    {
      // Builds a grid page for a list of same-type configs. Columns come from the first element's
      // public properties. A null or empty array adds nothing. tabname is the page Name used as
      // the help key.
      if (cc == null) return;
      if (cc.Length == 0) return;
 
      TabPage tp = new TabPage();
      tp.BackColor = Color.FromArgb(189, 222, 202);
      tp.AutoScroll = true;
      tp.Name = tabname;
      tp.Text = text;

      TableValueControl tvc = new TableValueControl();
      tvc.Dock = System.Windows.Forms.DockStyle.Fill;

      // With AutoGenerateColumns off, only the columns added below appear.
      tvc.dgv.AutoGenerateColumns = false;

      BaseConfig c = cc[0];

      tvc.dgv.Columns.Clear();

      PinBaseConfig pc = new PinBaseConfig();
      // The Key column is never shown. ValueDoNotDisplay hides a property, except for Index,
      // PinDevice and PinName. Columns are made for string, MultiBools, MultiEnums, bool, int,
      // MacAddr and IpAddr properties; MultiBools and MultiEnums use string cells, and other types
      // get no column.
      string pinname = BaseConfig.GetMemberName(() => pc.Key);
      // the columns ordered below are shown although the tabs do not display them
      string[] shown = { BaseConfig.GetMemberName(() => pc.Index), BaseConfig.GetMemberName(() => pc.PinDevice), BaseConfig.GetMemberName(() => pc.PinName) };

      foreach (System.Reflection.PropertyInfo pi in c.GetType().GetProperties())
      {
        if (pi.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0 && !shown.Contains(pi.Name))
        {
          continue;
        }

        if (pi.Name.Equals(pinname))
        {
          continue;
        }

        if (pi.PropertyType.Equals(typeof(string)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(string);
        }
        else if (pi.PropertyType.Equals(typeof(MultiBools)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(string);
        }
        else if (pi.PropertyType.Equals(typeof(MultiEnums)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(string);
        }
        else if (pi.PropertyType.Equals(typeof(bool)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(bool);
        }
        else if (pi.PropertyType.Equals(typeof(int)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(int);
        }
        else if (pi.PropertyType.Equals(typeof(MacAddr)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(MacAddr);
        }
        else if (pi.PropertyType.Equals(typeof(IpAddr)))
        {
          tvc.dgv.Columns.Add(pi.Name, Translate.GetConfigPropertyString(c.GetType().Name, pi.Name));
          tvc.dgv.Columns[pi.Name].DataPropertyName = pi.Name;
          tvc.dgv.Columns[pi.Name].ValueType = typeof(IpAddr);
        }
      }

      // Sets a fixed leading column order per type, and the named columns must exist. For a
      // Vlan6097Config, for example, Index, Enabled, Vid, Memberships, OverridePriority and
      // Priority take positions 0 to 5, and the remaining columns follow.
      if (c is PinBaseConfig)
      {
        PinBaseConfig c1 = (PinBaseConfig)c;
        int i=0;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Index)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.PinDevice)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.PinName)].DisplayIndex = i++;
      }
      else if (c is Vlan6097Config)
      {
        Vlan6097Config c1 = (Vlan6097Config)c;
        int i = 0;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Index)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Enabled)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Vid)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Memberships)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.OverridePriority)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Priority)].DisplayIndex = i++;
      }
      else if (c is StaticMac6097Config)
      {
        StaticMac6097Config c1 = (StaticMac6097Config)c;
        int i = 0;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Index)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Enabled)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Mac)].DisplayIndex = i++;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Memberships)].DisplayIndex = i++;
      }
      else if(c is IpWatchSwitchConfig)
      {
        IpWatchSwitchConfig c1 = (IpWatchSwitchConfig)c;
        int i = 0;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Index)].DisplayIndex = i++;
      }
      else if (c is IpWatchSwitchPoeConfig)
      {
        IpWatchSwitchPoeConfig c1 = (IpWatchSwitchPoeConfig)c;
        int i = 0;
        tvc.dgv.Columns[BaseConfig.GetMemberName(() => c1.Index)].DisplayIndex = i++;
      }

      tvc.dgv.CellFormatting += new DataGridViewCellFormattingEventHandler(dgv_CellFormatting);
      // The grid is read-only; editing happens in PinConfigForm through a double-click. DataSource
      // is the config array itself, so rows are the config objects.
      tvc.dgv.ReadOnly = true;
      tvc.dgv.DoubleClick += new EventHandler(dgv_DoubleClick);
      tvc.dgv.DataSource = cc;

      tp.Controls.Add(tvc);

      tc.TabPages.Add(tp);
    }

    /// <summary>
    /// Fills each cell from the bound object by reflection, rather than through the grid's own
    /// binding. For IpWatchSwitchConfig, RestartPoe is always shown unchecked. For Vlan6097Config,
    /// Memberships is joined from short enum names: items A, B and C give ":A:B:C", and the leading
    /// colon is removed to give "A:B:C".
    /// </summary>
    void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;

      object value = dgv.Rows[e.RowIndex].DataBoundItem;
      string propname=dgv.Columns[e.ColumnIndex].DataPropertyName;
      if (value.GetType().Equals(typeof(IpWatchSwitchConfig)))
      {
        if (propname == "RestartPoe")
        {
          e.Value = false;
          return;
        }
      }
      else if (value.GetType().Equals(typeof(Vlan6097Config)))
      {
        if (propname == "Memberships")
        {
          MultiEnums mb = (MultiEnums)value.GetType().GetProperty(propname).GetValue(value, null);
          StringBuilder sb = new StringBuilder();
          for (int i = 0; i < mb.Count; i++)
          {
            sb.AppendFormat(":{0}", Translate.GetEnumStringShort(mb[i].Value));
          }
          sb.Remove(0, 1);
          e.Value=sb.ToString();
          return;
        }

      }
      e.Value = value.GetType().GetProperty(propname).GetValue(value, null);
    }

    /// <summary>
    /// Opens the current row's config in PinConfigForm as a modal dialog and then refreshes the
    /// grid so the edited values show.
    /// </summary>
    private void dgv_DoubleClick(object sender, EventArgs e)
    {
      DataGridView dgv = (DataGridView)sender;

      BaseConfig c = (BaseConfig)dgv.CurrentRow.DataBoundItem;
      PinConfigForm f = new PinConfigForm();
      f.Conf = c;
      f.ShowDialog();
      dgv.Refresh();
    }

    bool ApplyFailed = false;

    /// <summary>
    /// Apply first registers selrovo_items entries that are missing from the project, under
    /// dc.Basic.Serial. This happens before the Dev check, so it also runs offline. It then sends
    /// the pending changes to the device. On failure it sets ApplyFailed, shows the message and
    /// keeps the pending changes. On success it clears them and resets each control's ValueDefault
    /// to its current value.
    /// </summary>
    private void btn_Apply_Click(object sender, EventArgs e)
    {
      // new selrovo devices
      Selrovo_DeviceItem[] items = Selrovo_DeviceItem.CreateList(Project);
      foreach (Selrovo_DeviceItem m in selrovo_items)
      {
        if (items.Where(q => q.IdDev == m.IdDev).Count() > 0)
          continue;

        Selrovo_DeviceItem.Add(Project, m, dc.Basic.Serial);
      }

      if (Dev == null) return;
      try
      {
        dc.UpdateToDevice(Dev);
      }
      catch (Exception ex)
      {
        ApplyFailed = true;
        MessageBox.Show(ex.Message);
        return;
      }
      dc.ClearUpdate();
      foreach (IValueConfig c in vcs)
        c.ValueDefault = c.Value;
    }

    private void btn_Load_Click(object sender, EventArgs e)
    {
      if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
      ConfigCache cc = dc.LoadFromFile(openFileDialog1.FileName);

      // Bulk load pattern. SkipValueChanged stops vc_ValueChanged from checking and writing back
      // while the configurator changes, and the temporary ConfigPropertyChanged handler pushes
      // each changed value into its control. The same sequence appears in LoadFromSml and
      // btn_Profile_Click.
      SkipValueChanged = true;
      dc.ConfigPropertyChanged += new ConfigAccess(dc_ConfigPropertyChanged);
      dc.CopyFromCache(cc);
      dc.ConfigPropertyChanged -= new ConfigAccess(dc_ConfigPropertyChanged);
      SkipValueChanged = false;
    }

    /// <summary>
    /// Applies an SML configuration using the same suppress-and-mirror sequence as a file load.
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
    /// SML configurations set by the caller. btn_Update_Click applies the offline one first and the
    /// update one second.
    /// </summary>
    SMLConfig _smlOffline;
    public SMLConfig SmlOffline
    {
      get { return _smlOffline; }
      set { _smlOffline = value; }
    }

    SMLConfig _smlUpdate;
    public SMLConfig SmlUpdate
    {
      get { return _smlUpdate; }
      set { _smlUpdate = value; }
    }

    /// <summary>
    /// The current state is marked as the default first, and the SML default is then built from it.
    /// </summary>
    public SMLConfig CreateSmlDefault()
    {
      dc.SaveAsDefault();
      return dc.CreateSmlDefault();
    }

    /// <summary>
    /// Pushes one configurator change into its control. The change is ignored unless exactly one
    /// control is bound to that config and property; a property without a control, for example,
    /// matches none.
    /// </summary>
    void dc_ConfigPropertyChanged(object sender, BaseConfig c, string pname, object val)
    {
      IEnumerable<IValueConfig> ivc = vcs.Where(v => v.TagConfig.Equals(c) && v.TagPropName.Equals(pname));
      if (ivc.Count() != 1) return;
      IValueConfig ic = ivc.Single();
      ic.Value = val;
    }

    /// <summary>
    /// An offline form saves with SaveFileDefaultUpdate, an online one with SaveFileDefault.
    /// Cancelling the dialog saves nothing.
    /// </summary>
    private void btn_Save_Click(object sender, EventArgs e)
    {
      if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;

      if (IsOffline)
      {
        dc.SaveFileDefaultUpdate(saveFileDialog1.FileName);
      }
      else
      {
        dc.SaveFileDefault(saveFileDialog1.FileName);
      }
    }

    /// <summary>
    /// The designer gives btn_Ok the OK DialogResult, which would close the modal form after the
    /// click. Setting None after a failed apply keeps the form open so the user can retry.
    /// </summary>
    private void btn_Ok_Click(object sender, EventArgs e)
    {
      ApplyFailed = false;
      btn_Apply_Click(sender, e);
      if (ApplyFailed)
      {
        DialogResult = DialogResult.None;
        return;
      }
      Close();
    }

    /// <summary>
    /// The offline SML is applied before the update SML, so where both set a value, the update's
    /// value remains.
    /// </summary>
    private void btn_Update_Click(object sender, EventArgs e)
    {
      if (SmlOffline != null)
      {
        LoadFromSml(SmlOffline);
      }
      if (SmlUpdate != null)
      {
        LoadFromSml(SmlUpdate);
      }
      return;
    }

    /// <summary>
    /// Needs both Element and Project. The VLAN list holds each enabled profile's id once, in
    /// profile order. For example, enabled 10, enabled 10, disabled 20 and enabled 30 give [10,
    /// 30]. The configurator is then updated from this list under the same suppress-and-mirror
    /// sequence as a file load.
    /// </summary>
    private void btn_Profile_Click(object sender, EventArgs e)
    {
      if (Element == null) return;
      if (Project == null) return;

      DeviceElement d = Element;

      SkipValueChanged = true;
      dc.ConfigPropertyChanged += new ConfigAccess(dc_ConfigPropertyChanged);

      // get vlanid's from project profiles
      List<int> vid = new List<int>();
      foreach (Profiles.Profile p in Project.Profiles)
      {
        if (p.VlanEnable == false) continue;
        int vlan = p.VlanId;
        if (vid.Contains(vlan)) continue;
        vid.Add(vlan);
      }
      UpdateProfile.DoUpdate(dc, d, vid);
      dc.ConfigPropertyChanged -= new ConfigAccess(dc_ConfigPropertyChanged);
      SkipValueChanged = false;
    }
    #region Project
    public Project _project;
    /// <summary>
    /// Setting Project hands it to the help panel and adds the project's Selrovo devices to
    /// selrovo_items.
    /// </summary>
    public Project Project
    {
      get
      {
        return _project;
      }
      set
      {
        _project = value;
        helpControl1.Project = _project;

        UpdateProject();
      }
    }

    /// <summary>
    /// Appends every device listed in the project; the list is neither cleared nor checked for
    /// duplicates first.
    /// </summary>
    private void UpdateProject()
    {
      // create new selrovo_devices
      Selrovo_DeviceItem[] items = Selrovo_DeviceItem.CreateList(Project);
      foreach (Selrovo_DeviceItem m in items)
      {
        selrovo_items.Add(m);
      }
    }
    #endregion
    #region Element
    IxnerenElement _element;
    /// <summary>
    /// Element supplies the Selrovo lists and the ConnId of new device rows. UpdateConfigs creates
    /// one when it is null.
    /// </summary>
    public IxnerenElement Element
    {
      get { return _element; }
      set { _element = value; }
    }
    #endregion

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private System.Windows.Forms.Button btn_Load;
    private System.Windows.Forms.Button btn_Ok;
    private System.Windows.Forms.Button btn_Apply;
    private System.Windows.Forms.Button btn_Cancel;
    private System.Windows.Forms.Button btn_Save;
    private System.Windows.Forms.ListBox listBox1;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Button btn_Profile;
    private System.Windows.Forms.Button btn_Update;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private Rensatix.Controls.HelpControl helpControl1;
    private System.Windows.Forms.SplitContainer splitContainer2;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Layout: a left split holds the pending-change list above the help panel, and tabControl1
    /// fills the right side, with the buttons below. Both file dialogs filter for .smlc files.
    /// btn_Ok and btn_Cancel are the accept and cancel buttons, and the Load event runs
    /// DeviceConfigForm_Load.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.btn_Load = new System.Windows.Forms.Button();
      this.btn_Save = new System.Windows.Forms.Button();
      this.btn_Cancel = new System.Windows.Forms.Button();
      this.btn_Apply = new System.Windows.Forms.Button();
      this.btn_Ok = new System.Windows.Forms.Button();
      this.listBox1 = new System.Windows.Forms.ListBox();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.btn_Profile = new System.Windows.Forms.Button();
      this.btn_Update = new System.Windows.Forms.Button();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.splitContainer2 = new System.Windows.Forms.SplitContainer();
      this.helpControl1 = new Rensatix.Controls.HelpControl();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.splitContainer2.Panel1.SuspendLayout();
      this.splitContainer2.Panel2.SuspendLayout();
      this.splitContainer2.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(357, 187);
      this.tabControl1.TabIndex = 1;
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // btn_Load
      // 
      this.btn_Load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Load.Location = new System.Drawing.Point(12, 203);
      this.btn_Load.Name = "btn_Load";
      this.btn_Load.Size = new System.Drawing.Size(86, 23);
      this.btn_Load.TabIndex = 2;
      this.btn_Load.Text = ControlStrings.Load;
      this.btn_Load.UseVisualStyleBackColor = true;
      this.btn_Load.Click += new System.EventHandler(this.btn_Load_Click);
      // 
      // btn_Save
      // 
      this.btn_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Save.Location = new System.Drawing.Point(104, 203);
      this.btn_Save.Name = "btn_Save";
      this.btn_Save.Size = new System.Drawing.Size(86, 23);
      this.btn_Save.TabIndex = 3;
      this.btn_Save.Text = ControlStrings.Save;
      this.btn_Save.UseVisualStyleBackColor = true;
      this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
      // 
      // btn_Cancel
      // 
      this.btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Cancel.Location = new System.Drawing.Point(478, 232);
      this.btn_Cancel.Name = "btn_Cancel";
      this.btn_Cancel.Size = new System.Drawing.Size(75, 23);
      this.btn_Cancel.TabIndex = 4;
      this.btn_Cancel.Text = ControlStrings.Cancel;
      this.btn_Cancel.UseVisualStyleBackColor = true;
      // 
      // btn_Apply
      // 
      this.btn_Apply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Apply.Location = new System.Drawing.Point(397, 232);
      this.btn_Apply.Name = "btn_Apply";
      this.btn_Apply.Size = new System.Drawing.Size(75, 23);
      this.btn_Apply.TabIndex = 5;
      this.btn_Apply.Text = ControlStrings.Apply;
      this.btn_Apply.UseVisualStyleBackColor = true;
      this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
      // 
      // btn_Ok
      // 
      this.btn_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btn_Ok.Location = new System.Drawing.Point(316, 232);
      this.btn_Ok.Name = "btn_Ok";
      this.btn_Ok.Size = new System.Drawing.Size(75, 23);
      this.btn_Ok.TabIndex = 6;
      this.btn_Ok.Text = "OK";
      this.btn_Ok.UseVisualStyleBackColor = true;
      this.btn_Ok.Click += new System.EventHandler(this.btn_Ok_Click);
      // 
      // listBox1
      // 
      this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listBox1.FormattingEnabled = true;
      this.listBox1.Location = new System.Drawing.Point(0, 0);
      this.listBox1.Name = "listBox1";
      this.listBox1.Size = new System.Drawing.Size(180, 95);
      this.listBox1.TabIndex = 7;
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      this.openFileDialog1.Filter = "SML Config|*.smlc";
      // 
      // saveFileDialog1
      // 
      this.saveFileDialog1.Filter = "SML Config|*.smlc";
      // 
      // btn_Profile
      // 
      this.btn_Profile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Profile.Location = new System.Drawing.Point(104, 232);
      this.btn_Profile.Name = "btn_Profile";
      this.btn_Profile.Size = new System.Drawing.Size(86, 23);
      this.btn_Profile.TabIndex = 8;
      this.btn_Profile.Text = ControlStrings.UpdateProfile;
      this.btn_Profile.UseVisualStyleBackColor = true;
      this.btn_Profile.Click += new System.EventHandler(this.btn_Profile_Click);
      // 
      // btn_Update
      // 
      this.btn_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_Update.Location = new System.Drawing.Point(13, 232);
      this.btn_Update.Name = "btn_Update";
      this.btn_Update.Size = new System.Drawing.Size(85, 23);
      this.btn_Update.TabIndex = 9;
      this.btn_Update.Text = ControlStrings.Update;
      this.btn_Update.UseVisualStyleBackColor = true;
      this.btn_Update.Click += new System.EventHandler(this.btn_Update_Click);
      // 
      // splitContainer1
      // 
      this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.splitContainer1.Location = new System.Drawing.Point(12, 10);
      this.splitContainer1.Name = "splitContainer1";
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
      this.splitContainer1.Size = new System.Drawing.Size(541, 187);
      this.splitContainer1.SplitterDistance = 180;
      this.splitContainer1.TabIndex = 10;
      // 
      // splitContainer2
      // 
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer2.Panel1
      // 
      this.splitContainer2.Panel1.Controls.Add(this.listBox1);
      // 
      // splitContainer2.Panel2
      // 
      this.splitContainer2.Panel2.Controls.Add(this.helpControl1);
      this.splitContainer2.Size = new System.Drawing.Size(180, 187);
      this.splitContainer2.SplitterDistance = 103;
      this.splitContainer2.TabIndex = 0;
      // 
      // helpControl1
      // 
      this.helpControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helpControl1.Location = new System.Drawing.Point(0, 0);
      this.helpControl1.Name = "helpControl1";
      this.helpControl1.Project = null;
      this.helpControl1.Size = new System.Drawing.Size(180, 80);
      this.helpControl1.TabIndex = 8;
      // 
      // DeviceConfigForm
      // 
      this.AcceptButton = this.btn_Ok;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Cancel;
      this.ClientSize = new System.Drawing.Size(565, 267);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.btn_Update);
      this.Controls.Add(this.btn_Profile);
      this.Controls.Add(this.btn_Ok);
      this.Controls.Add(this.btn_Apply);
      this.Controls.Add(this.btn_Cancel);
      this.Controls.Add(this.btn_Save);
      this.Controls.Add(this.btn_Load);
      this.Name = "DeviceConfigForm";
      this.Text = "Device configuration";
      this.Load += new System.EventHandler(this.DeviceConfigForm_Load);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.splitContainer2.Panel1.ResumeLayout(false);
      this.splitContainer2.Panel2.ResumeLayout(false);
      this.splitContainer2.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion
  }
}
