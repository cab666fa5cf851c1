/*
 * Shows a read-only snapshot of a device's status as a set of tabs. Assigning Dev opens a modal
 * progress dialog whose DoWork handler reads a DeviceStatus from the device, logging each property
 * read into the dialog. The result then goes through DevStatus to UpdateStatus, which rebuilds the
 * tabs. Pages are built by reflection: each displayable property becomes a ValueControl, ports and
 * rings get nested TabControls, and the dynamic MAC list becomes a grid. Each page's Tag leads to
 * its config, so selection changes keep SelectedConfig current, and Refresh reloads only that
 * config from Dev.Configs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Rensatix.Attributes;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Interfaces;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Forms
{
    /// <summary>
    /// Used to display device status(info).
    /// </summary>
    public class DeviceStatusForm : IxnerenForm, IProject
    {
        private IContainer components = null;
        private TabControl tabControl1;
        private Button btn_Refresh;

        public DeviceStatusForm()
        {
            InitializeComponent();
            // Hooked here rather than in InitializeComponent; the handler only recomputes
            // SelectedConfig from the top-level tab.
            tabControl1.SelectedIndexChanged += tabControl1_SelectedIndexChanged;
        }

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
            this.tabControl1 = new TabControl();
            this.btn_Refresh = new Button();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Location = new Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(366, 202);
            this.tabControl1.TabIndex = 2;
            // 
            // btn_Refresh
            // 
            this.btn_Refresh.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btn_Refresh.Location = new Point(13, 220);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Size = new Size(75, 23);
            this.btn_Refresh.TabIndex = 3;
            this.btn_Refresh.Text = ControlStrings.Refresh;
            this.btn_Refresh.UseVisualStyleBackColor = true;
            this.btn_Refresh.Click += new EventHandler(this.btn_Refresh_Click);
            // 
            // DeviceStatusForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(390, 255);
            this.Controls.Add(this.btn_Refresh);
            this.Controls.Add(this.tabControl1);
            this.Name = "DeviceStatusForm";
            this.Text = FormStrings.DeviceStatusForm;
            this.Load += new EventHandler(this.DeviceStatusForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every window message is offered to the current device first and then to the base form;
        /// Dev is read once into a local so both the null check and the call use the same instance.
        /// </summary>
        protected override void WndProc(ref Message msg)
        {
            Device d = Dev;
            if (d != null)
                d.CallWndProc(ref msg);
            base.WndProc(ref msg);
        }

        private Project _project;
        public Project Project
        {
            get { return _project; }
            set { _project = value; }
        }

        private Device _device;

        /// <summary>
        /// Device to read 'status' info from.
        /// </summary>
        public Device Dev
        {
            get
            {
                return _device;
            }
            // Setting a non-null device blocks until the modal progress dialog closes, then pushes
            // ds through DevStatus so the tabs are rebuilt; setting null only stores it and leaves
            // the current tabs as they are.
            set
            {
                _device = value;
                if (Dev != null)
                {
                    //Custom form to display the loading device info procedure
                    fp = new ProcessDeviceAccessForm();
                    // A new dialog and a new subscription are created on every assignment; fp
                    // stays referenced so Dev_PropReading can log into the dialog that is
                    // currently open.
                    fp.DoWork += new DoWorkEventHandler(f_DoWork);
                    fp.ShowDialog();

                    // ds holds whatever f_DoWork assigned while the dialog was shown.
                    DevStatus = ds;
                }
            }
        }

        private ProcessDeviceAccessForm fp;
        private DeviceStatus ds;

        /// <summary>
        /// Device 'status' used to fill the form controls
        /// </summary>
        public DeviceStatus DevStatus
        {
            set { ds = value; UpdateStatus(); }
        }

        /// <summary>
        /// Runs as the dialog's DoWork work. PropReading is attached only while CopyFromDevice
        /// runs, so only the reads for this snapshot are logged. SaveAsDefault is called right
        /// after the copy.
        /// </summary>
        private void f_DoWork(object sender, DoWorkEventArgs e)
        {
            //Attach the logging. Event fired every time a device property is read
            Dev.PropReading += Dev_PropReading;
            ds = new DeviceStatus(Dev);

            ds.CopyFromDevice(Dev);
            ds.SaveAsDefault();
            Dev.PropReading -= Dev_PropReading;
        }

        //A call-back function and the actual logging.
        private void Dev_PropReading(object sender, DeviceOperationEventArgs e)
        {
            // Both the config and property labels come from Translate, keyed by the config's
            // runtime type name and the property name.
            String ConfigName = Translate.GetConfigString(e.Conf.GetType().Name);
            String ConfigProp = Translate.GetConfigPropertyString(e.Conf.GetType().Name, e.PropName);
            String opStr = "";
            // Indexed configs put the index between the two parts, because the format string takes
            // arguments in the order 0, 2, 1. For example, "Port", "Speed" and index 3 give
            // "Port[3]-Speed", while a non-indexed config gives "Port-Speed".
            if (e.Conf is IndexConfig)
                opStr = String.Format("{0}[{2}]-{1}", ConfigName, ConfigProp, (e.Conf as IndexConfig).Index);
            else
                opStr = String.Format("{0}-{1}", ConfigName, ConfigProp);
            // This is the dialog field fp, not the local FlowLayoutPanel that AddTabPage also
            // names fp.
            fp.AddLogLine(opStr);
        }

        /// <summary>
        /// Rebuilds every tab from ds. The order is Temperature, Supply, SfpStatus, Ports, Ring,
        /// Rings, then the dynamic MAC table. With ds null the tab control is simply left empty.
        /// </summary>
        private void UpdateStatus()
        {
            tabControl1.TabPages.Clear();
            // Owner drawing is required so that tc_DrawItem can bold the headers of pages whose
            // values are not at their defaults.
            tabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl1.DrawItem += tc_DrawItem;

            if (ds == null) return;

            AddConfig(ds.Temperature);
            AddConfig(ds.Supply);
            AddConfig(ds.SfpStatus);
            // Ports get a three-level layout: a "Ports" tab, then one tab per port named by its
            // PortName, then one page per status object.
            if (ds.Ports != null)
                if (ds.Ports.Count > 0)
                {
                    TabControl ntc = AddTabControl(tabControl1, ConfigStrings.Ports);
                    for (int i = 0; i < ds.Ports.Count; i++)
                    {
                        if (ds.Ports[i] == null) continue;
                        TabControl ntci = AddTabControl(ntc, String.Format("{0}", (ds.Ports[i] as IPortConfig).PortName));
                        var props = ds.Ports[i].GetType().GetProperties();
                        foreach (var prop in props)
                        {
                            // Only properties whose declared type is PortBaseStatus or a subclass
                            // of it become pages; every other property of the port object is
                            // ignored.
                            if (!prop.PropertyType.IsSubclassOf(typeof(PortBaseStatus)) && !prop.PropertyType.Equals(typeof(PortBaseStatus)))
                                continue;
                            BaseConfig o = (BaseConfig)prop.GetValue(ds.Ports[i], null);
                            if (o == null)
                                continue;
                            AddTabPage(ntci, o);                            
                        }
                    }
                }

            AddConfig(ds.Ring);
            {
                // Each ring status becomes its own page under a single ring tab; AddTabPage titles
                // them RING1, RING2 and so on.
                RingBaseIdxStatus[] rr = ds.Rings;
                if (rr.Length > 0)
                {
                    TabControl ntc = AddTabControl(tabControl1, ConfigStrings.RingIxnerenStatus);
                    for (int i = 0; i < rr.Length; i++)
                    {
                        RingBaseIdxStatus r = rr[i];
                        AddTabPage(ntc, r);
                    }
                }
            }

            if (ds.DynamicMacList != null)
            {
                // The items are copied into a BaseStatus array so that AddTabPageTable can bind
                // them; an empty list produces no tab.
                List<BaseStatus> bs = new List<BaseStatus>();
                for (int i = 0; i < ds.DynamicMacList.Items.Length; i++)
                    bs.Add(ds.DynamicMacList.Items[i]);
                AddTabPageTable(tabControl1, ds.DynamicMacList, bs.ToArray(), "DynamicMac", "DynamicMAC");
            }
        }

        /// <summary>
        /// Null sections are skipped, so a device that lacks a section simply shows no tab for it.
        /// </summary>
        private void AddConfig(BaseConfig c)
        {
            if (c == null) return;
            AddTabPage(tabControl1, c);
        }

        /// <summary>
        /// The page's Tag is set to the inner TabControl, which lets FindSelectedConfig walk down
        /// to the selected leaf page. AutoScroll is off because the inner control fills the page.
        /// </summary>
        private TabControl AddTabControl(TabControl tc, String txt)
        {
            TabPage tp = new TabPage();
            tp.BackColor = Color.FromArgb(189, 222, 202);
            tp.AutoScroll = false;
            tp.Text = txt;
            TabControl ntc = new TabControl();
            ntc.Dock = DockStyle.Fill;
            ntc.DrawMode = TabDrawMode.OwnerDrawFixed;
            ntc.DrawItem += tc_DrawItem;
            // Changing selection on an inner control must also recompute SelectedConfig, because
            // the top-level SelectedIndexChanged does not fire in that case.
            ntc.SelectedIndexChanged += ntc_SelectedIndexChanged;
            tp.Controls.Add(ntc);
            tp.Tag = ntc;
            tc.TabPages.Add(tp);
            return ntc;
        }

        private void ntc_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSelectedConfig();
        }

        /// <summary>
        /// Draws each header centred and unwrapped. The font is bolded when any ValueControl
        /// anywhere under that page reports IsDefault false, and only the selected tab is filled
        /// with the page background colour.
        /// </summary>
        private void tc_DrawItem(object sender, DrawItemEventArgs e)
        {
            Font HeaderFont = e.Font;
            string selTabText = (sender as TabControl).TabPages[e.Index].Text;

            StringFormat DrawFormat = new StringFormat(StringFormatFlags.NoWrap);
            DrawFormat.Alignment = StringAlignment.Center;
            DrawFormat.LineAlignment = StringAlignment.Center;

            Brush TxtBrush;

            TxtBrush = Brushes.Black;

            if (!HasControlDefaultValues((sender as TabControl).TabPages[e.Index].Controls))
            {
                HeaderFont = new Font(e.Font, FontStyle.Bold);
            }
            if ((e.State & DrawItemState.Selected) > 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(189, 222, 202)), e.Bounds);
            }
            e.Graphics.DrawString(selTabText, HeaderFont, TxtBrush, e.Bounds, DrawFormat);
        }

        /// <summary>
        /// Walks the control tree depth first and returns false at the first ValueControl whose
        /// IsDefault is false. An empty collection returns true. Because the walk recurses into
        /// nested TabControls, a parent tab such as "Ports" is bolded when any page below it is
        /// bolded.
        /// </summary>
        private bool HasControlDefaultValues(Control.ControlCollection cc)
        {
            foreach (Control c in cc)
            {
                if (c is ValueControl)
                {
                    if (!(c as ValueControl).IsDefault)
                    {
                        return (false);
                    }
                }

                if (!HasControlDefaultValues(c.Controls))
                {
                    return (false);
                }
            }
            return (true);
        }

        /// <summary>
        /// Builds one scrollable page for a config. The page's Tag is the config itself, which
        /// FindSelectedConfig returns when this page is selected.
        /// </summary>
        private void AddTabPage(TabControl tc, BaseConfig c)
        {
            if (c == null) return;

            TabPage tp = new TabPage();
            tp.BackColor = Color.FromArgb(189, 222, 202);
            tp.AutoScroll = true;
            tp.Tag = c;
            // Port status subclasses are labelled by their base type name, so every variant shares
            // one translated title. Ring pages are numbered from one, so Index 0 shows as "RING1".
            if (c is PortBasicStatus)
                tp.Text = Translate.GetConfigString(typeof(PortBasicStatus).Name);
            else if (c is PortStatsBaseStatus)
                tp.Text = Translate.GetConfigString(typeof(PortStatsBaseStatus).Name);
            else if (c is PortPoeBaseStatus)
                tp.Text = Translate.GetConfigString(typeof(PortPoeBaseStatus).Name);
            else if (c is RingBaseIdxStatus)
                tp.Text = String.Format("RING{0}", (c as RingBaseIdxStatus).Index + 1);
            else
                tp.Text = Translate.GetConfigString(c.GetType().Name);
            tp.Text = " " + tp.Text + " ";

            FlowLayoutPanel fp = new FlowLayoutPanel();
            // The panel is 50 px narrower than the tab control and centred in it. With a width of
            // 366 the panel is 316 wide at x = 183 - 158 = 25. Its height starts at 0 and grows
            // through AutoSize.
            fp.Size = new Size(tc.Size.Width - 50, 0);
            fp.Location = new Point(tc.Size.Width / 2 - fp.Size.Width / 2, 0);
            fp.AutoSize = true;
            fp.FlowDirection = FlowDirection.TopDown;
            

            // Each public property is mapped to an editor by exact type, tested in this order:
            // bool, MultiBools, enum, String (a memo control when ValueMemoAttribute is present),
            // IpAddr, IpMask, Int32, Decimal. Any other type is skipped.
            var props = c.GetType().GetProperties();
            foreach (var prop in props)
            {
                if (prop.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0) continue;

                ValueControl vc = null;
                object o = prop.GetValue(c, null);
                if (prop.PropertyType.Equals(typeof(bool)))
                {
                    vc = new BoolValueControl();
                }
                else if (prop.PropertyType.Equals(typeof(MultiBools)))
                {
                    vc = new MultiBoolValueControl((MultiBools)o);
                }
                else if (prop.PropertyType.IsEnum)
                {
                    vc = new EnumValueControl(prop.PropertyType);
                }
                else if (prop.PropertyType.Equals(typeof(String)))
                {
                    if (prop.GetCustomAttributes(typeof(ValueMemoAttribute), true).Length > 0)
                        vc = new MemoValueControl();
                    else
                        vc = new TextValueControl();
                }
                else if (prop.PropertyType.Equals(typeof(IpAddr)))
                {
                    vc = new TextValueControl(TextValueType.IpAddr);
                }
                else if (prop.PropertyType.Equals(typeof(IpMask)))
                {
                    vc = new TextValueControl(TextValueType.IpMask);
                }
                else if (prop.PropertyType.Equals(typeof(Int32)))
                {
                    vc = new IntValueControl();
                }
                else if (prop.PropertyType.Equals(typeof(Decimal)))
                {
                    DecimalValueControl nvc = new DecimalValueControl();
                    vc = nvc;
                    // Uses the first ValueDecimalPointAttribute found; without one, decimals are
                    // shown with 0 places.
                    ValueDecimalPointAttribute[] attribs = (ValueDecimalPointAttribute[])prop.GetCustomAttributes(typeof(ValueDecimalPointAttribute), true);
                    if (attribs.Length > 0)
                    {
                        nvc.DecimalPlaces = attribs[0].DecimalPlaces;
                    }
                    else
                        nvc.DecimalPlaces = 0;
                }
                else
                    continue;

                vc.Description = Translate.GetConfigPropertyString(c.GetType().Name, prop.Name);
                // Value and ValueDefault start out equal, so a freshly built page starts with both
                // set to the same reading.
                vc.Value = o;
                vc.ValueDefault = o;
                vc.ReadOnly = true;
                // TagConfig and TagPropName let the Refresh handler read the property back by name
                // from the same config object.
                vc.TagConfig = c;
                vc.TagPropName = prop.Name;
                vcs.Add(vc);
                fp.Controls.Add(vc);
            }

            tp.Controls.Add(fp);
            tc.TabPages.Add(tp);
        }

        /// <summary>
        /// Holds every control that AddTabPage creates; Refresh filters it by TagConfig to find the
        /// controls of the selected config.
        /// </summary>
        List<IValueConfig> vcs = new List<IValueConfig>();  //used to refresh values using button
        /// <summary>
        /// Writes an edited value back into its config property by name, unless SkipValueChanged is
        /// set.
        /// </summary>
        private void vc_ValueChanged(object sender, PropertyChangedEventArgs e)
        {
            if (SkipValueChanged) return;
            ValueControl vc = (ValueControl)sender;
            vc.TagConfig.WriteProperty(vc.TagPropName, vc.Value);
        }

        /// <summary>
        /// Does nothing unless both a config is selected and a device is set.
        /// </summary>
        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            if (SelectedConfig == null) return;
            if (Dev==null) return;
            Dev.Con.ClearCache();
            // Finds the device config with the same Key. Single throws if there are no matches or
            // more than one.
            BaseConfig bc = Dev.Configs.Where(c => c.Key.Equals(SelectedConfig.Key)).Single();
            // The snapshot object is updated in place, so the controls and grid bound to it see
            // the new data.
            SelectedConfig.CopyFrom(bc);
            foreach (var vc in vcs.Where(c => c.TagConfig == SelectedConfig))
            {
                // The previous value becomes ValueDefault before the new reading is loaded, so
                // IsDefault and the bold headers are then judged against the prior reading.
                vc.ValueDefault = vc.Value;
                vc.Value = vc.TagConfig.ReadProperty(vc.TagPropName);
            }
            if (SelectedConfig is DynamicMacListStatus)
            {
                // The grid is rebound to the refreshed item list, because its DataSource still
                // points at the array built when the tab was created.
                if (dgvDynamicMac != null)
                    dgvDynamicMac.DataSource = (SelectedConfig as DynamicMacListStatus).Items;
            }
        }

        /// <summary>
        /// Follows Tag links downward. A BaseConfig is returned as it is, and a TabControl descends
        /// into its selected tab. For example, Ports tab → port TabControl → port tab → status page
        /// gives that page's config. Any other Tag, or a TabControl with nothing selected, gives
        /// null.
        /// </summary>
        private BaseConfig FindSelectedConfig(Object tag)
        {
            if (tag is BaseConfig)
            {
                return (BaseConfig)tag;
            }
            else if (tag is TabControl)
            {
                if ((tag as TabControl).SelectedTab == null) return null;
                return FindSelectedConfig((tag as TabControl).SelectedTab.Tag);
            }

            return null;
        }

        /// <summary>
        /// Set only by CheckSelectedConfig; it is null while the selected tab leads to no config.
        /// </summary>
        private BaseConfig SelectedConfig;
        private bool SkipValueChanged = false;

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSelectedConfig();
        }

        private void DeviceStatusForm_Load(object sender, EventArgs e)
        {
            CheckSelectedConfig();
        }

        /// <summary>
        /// Always starts from the top-level tab, so a change at any nesting level resolves the full
        /// path again.
        /// </summary>
        private void CheckSelectedConfig()
        {
            if (tabControl1.SelectedTab == null) return;
            BaseConfig bc = FindSelectedConfig(tabControl1.SelectedTab.Tag);
            SelectedConfig = bc;
        }

        /// <summary>
        /// References the grid from the most recent AddTabPageTable call; it stays null until a
        /// dynamic MAC tab has been built.
        /// </summary>
        private DataGridView dgvDynamicMac = null;
        /// <summary>
        /// Builds a grid page for a list of status rows. Columns come from the properties of the
        /// row prototype b, excluding ValueDoNotDisplay properties and the Key property. Nothing is
        /// added when cc is null or empty.
        /// </summary>
        private void AddTabPageTable(TabControl tc, BaseStatus tag, BaseStatus[] cc, String tabname, String text)
        {
            if (cc == null) return;
            if (cc.Length == 0) return;

            TabPage tp = new TabPage();
            tp.BackColor = Color.FromArgb(189, 222, 202);
            tp.AutoScroll = true;
            tp.Name = tabname;
            tp.Text = " " + text + " ";
            tp.Tag = tag;

            TableValueControl tvc = new TableValueControl();
            tvc.Dock = DockStyle.Fill;
            tvc.dgv.AutoGenerateColumns = false;
            tvc.dgv.Columns.Clear();

            DynamicMacBaseStatus b = new DynamicMacBaseStatus();
            // This is an exact type test, so only a DynamicMacListStatus supplies its ListType as
            // the prototype; any other tag falls back to a plain DynamicMacBaseStatus.
            if (tag.GetType() == typeof(DynamicMacListStatus))
            {
                DynamicMacListStatus dmls = (DynamicMacListStatus)tag;
                b = dmls.ListType;
            }
            String _Key = BaseConfig.GetMemberName(() => b.Key);
            var props = b.GetType().GetProperties();
            foreach (var p in props)
            {
                if (p.GetCustomAttributes(typeof(ValueDoNotDisplayAttribute), true).Length > 0) continue;
                if (p.Name.Equals(_Key)) continue;
                // String, MultiBools and MultiEnums columns are typed as String, while MacAddr,
                // Boolean and Int32 columns keep their own types. Properties of any other type get
                // no column.
                if (p.PropertyType.Equals(typeof(String)))
                {
                    tvc.dgv.Columns.Add(p.Name, Translate.GetConfigPropertyString(b.GetType().Name, p.Name));
                    tvc.dgv.Columns[p.Name].DataPropertyName = p.Name;
                    tvc.dgv.Columns[p.Name].ValueType = typeof(String);
                }
                else if (p.PropertyType.Equals(typeof(MultiBools)))
                {
                    tvc.dgv.Columns.Add(p.Name, Translate.GetConfigPropertyString(b.GetType().Name, p.Name));
                    tvc.dgv.Columns[p.Name].DataPropertyName = p.Name;
                    tvc.dgv.Columns[p.Name].ValueType = typeof(String);
                }
                else if (p.PropertyType.Equals(typeof(MacAddr)))
                {
                    tvc.dgv.Columns.Add(p.Name, Translate.GetConfigPropertyString(b.GetType().Name, p.Name));
                    tvc.dgv.Columns[p.Name].DataPropertyName = p.Name;
                    tvc.dgv.Columns[p.Name].ValueType = typeof(MacAddr);
                }
                else if (p.PropertyType.Equals(typeof(MultiEnums)))
                {
                    tvc.dgv.Columns.Add(p.Name, Translate.GetConfigPropertyString(b.GetType().Name, p.Name));
                    tvc.dgv.Columns[p.Name].DataPropertyName = p.Name;
                    tvc.dgv.Columns[p.Name].ValueType = typeof(String);
                }
                else if (p.PropertyType.Equals(typeof(Boolean)))
                {
                    tvc.dgv.Columns.Add(p.Name, Translate.GetConfigPropertyString(b.GetType().Name, p.Name));
                    tvc.dgv.Columns[p.Name].DataPropertyName = p.Name;
                    tvc.dgv.Columns[p.Name].ValueType = typeof(Boolean);
                }
                else if (p.PropertyType.Equals(typeof(Int32)))
                {
                    tvc.dgv.Columns.Add(p.Name, Translate.GetConfigPropertyString(b.GetType().Name, p.Name));
                    tvc.dgv.Columns[p.Name].DataPropertyName = p.Name;
                    tvc.dgv.Columns[p.Name].ValueType = typeof(Int32);
                }
            }
            // For two known row types, Mac, Age, Slot (where present) and Ports are moved to the
            // front, in that order.
            if (b.GetType() == typeof(DynamicMac6097Status))
            {
                var a = (DynamicMac6097Status)b;
                int idx = 0;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Mac)].DisplayIndex = idx++;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Age)].DisplayIndex = idx++;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Ports)].DisplayIndex = idx++;
            }
            else if (b.GetType() == typeof(DynamicMacBbStatus))
            {
                var a = (DynamicMacBbStatus)b;
                int idx = 0;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Mac)].DisplayIndex = idx++;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Age)].DisplayIndex = idx++;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Slot)].DisplayIndex = idx++;
                tvc.dgv.Columns[BaseConfig.GetMemberName(() => a.Ports)].DisplayIndex = idx++;
            }

            // Supplies every cell's value by reading the bound row's property named by the
            // column's DataPropertyName through reflection.
            tvc.dgv.CellFormatting += dgv_CellFormatting;
            tvc.dgv.ReadOnly = true;
            // AutoGenerateColumns is off, so only the columns added above appear for the bound
            // array.
            tvc.dgv.DataSource = cc;
            dgvDynamicMac = tvc.dgv;
            tp.Controls.Add(tvc);
            tc.TabPages.Add(tp);
        }

        private void dgv_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // The row's bound object is read directly so that property values are taken from the
            // item itself, whatever the column's ValueType.
            Object oo = dgv.Rows[e.RowIndex].DataBoundItem;
            String property = dgv.Columns[e.ColumnIndex].DataPropertyName;
            e.Value = oo.GetType().GetProperty(property).GetValue(oo, null);
        }
    }
}
