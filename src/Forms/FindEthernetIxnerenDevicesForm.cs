/*
 * Finds devices on the network, lists them in a grid and preselects the ones the user may want to
 * add. Form load and the Search button start bw_ScanIp, which collects IP addresses and checks
 * each against a local interface. Its completion adds one row per address and starts one worker
 * per address to connect and read product data. Once every device worker has ended,
 * DiscoverTopology runs optional LLDP workers, and SelectNewDevices waits for both phases before
 * it selects rows and enables OK and Search. The flags ScanIsDone and TopologyIsDone and the
 * worker lists BwList and BwListLldp are the shared state that gates these steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Rensatix.Settings;
using Rensatix.Resources;
using Rensatix.Elements;
using Rensatix.Devices;
using Rensatix.Interfaces;



namespace Rensatix.Forms
{
    public partial class FindEthernetIxnerenDevicesForm : OkCancelForm, IProject
    {
        /// <summary>
        /// Data source of the grid; rows are read back as DeviceList[row.Index], so the list order
        /// must match the grid row order.
        /// </summary>
        private BindingList<EthernetIxnerenDevice> DeviceList = new BindingList<EthernetIxnerenDevice>();

        public FindEthernetIxnerenDevicesForm()
        {
            InitializeComponent();
            // The InProject check reads whatever Project holds when each device worker completes.
            Project = new Project();
            
            // OK and Search stay disabled until SelectNewDevices sees both discovery phases
            // finished.
            OkEnabled = false;
            ui_btn_Search.Enabled = false;
        }
        
        
        /// <summary>
        /// Written by bw_ScanIp_DoWork on the worker thread and read only in its completion
        /// handler.
        /// </summary>
        private List<IPAddress> IpFoundList;
        private Dictionary<IPAddress, bool> IpValidIf;

        
        
        /// <summary>
        /// One entry per device probe still running; an empty list after the scan means every probe
        /// has reported back.
        /// </summary>
        private List<BackgroundWorker> BwList = new List<BackgroundWorker>();
        private bool ScanIsDone = false;
        private bool TopologyIsDone = false;

        private void FindEthernetIxnerenDevicesForm_Load(object sender, EventArgs e)
        {
            DeviceList.AllowEdit = false;
            DeviceList.AllowNew = false;
            
            dgv_Devices.DataSource = DeviceList;
            foreach (DataGridViewColumn col in dgv_Devices.Columns)
            {
                col.HeaderText = Translate.GetPropertyString(typeof(EthernetIxnerenDevice), col.DataPropertyName);
            }
            // Auto-sizing is turned off so the widths below hold; the relative changes start from
            // the width AllCells sizing gave while the list was still empty.
            dgv_Devices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            foreach (DataGridViewColumn col in dgv_Devices.Columns)
            {
                if (col.DataPropertyName.Equals("Name"))
                {
                    col.Width = 120;
                }
                else if (col.DataPropertyName.Equals("Serial"))
                {
                    col.Width = 100;
                }
                else if (col.DataPropertyName.Equals("Description"))
                {
                    col.Width = 130;
                }
                else if (col.DataPropertyName.Equals("Firmware"))
                {
                    col.Width -= 10;
                }
                else if (col.DataPropertyName.Equals("SNMP"))
                {
                    col.Width -= 10;
                }
                else if (col.DataPropertyName.Equals("InProject"))
                {
                    col.Width += 20;
                }
            }
            label1.Text = InfoStrings.SearchingForDevices;
             bw_ScanIp.RunWorkerAsync();
            
        }
        public Project Project { get; set; }

        /// <summary>
        /// Maps each selected grid row to its device by row index; Enumerable.All is used only to
        /// visit every row, since the lambda always returns true.
        /// </summary>
        public EthernetIxnerenDevice[] NewDevices
        { 
            get
            {
                List<EthernetIxnerenDevice> e = new List<EthernetIxnerenDevice>();
                dgv_Devices.SelectedRows.OfType<DataGridViewRow>().All(c =>
                    {
                        e.Add(DeviceList[c.Index]);
                        return true;
                    });
                return e.ToArray();
            }
        }

        public EthernetIxnerenDevice[] Devices
        {
            get
            {
                List<EthernetIxnerenDevice> e = new List<EthernetIxnerenDevice>();
                dgv_Devices.Rows.OfType<DataGridViewRow>().All(c =>
                {
                    e.Add(DeviceList[c.Index]);
                    return true;
                });
                return e.ToArray();
            }
        }

        private void bw_ScanIp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                IpFoundList = EthIxnerenConnection.GetIpAddressList();

                IpValidIf = new Dictionary<IPAddress, bool>();
                foreach (IPAddress ip in IpFoundList)
                {
                    // Each address is checked against the interfaces only once.
                    if (IpValidIf.ContainsKey(ip))
                        continue;
                    // An address counts as usable when the lookup returns anything other than
                    // IPAddress.Any.
                    IpValidIf[ip] = EthIxnerenConnection.GetInterfaceForIp(ip) != IPAddress.Any;
                }
            }
            catch (Exception)
            {
                // On any failure the completion handler gets empty collections and adds no rows.
                IpFoundList = new List<IPAddress>();
                IpValidIf = new Dictionary<IPAddress, bool>();
            }
        }

       

        private void bw_ScanIp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BwList.Clear();
            DeviceList.Clear();
            foreach (IPAddress ip in IpFoundList)
            {
                EthernetIxnerenDevice deviceFound = new EthernetIxnerenDevice();
                deviceFound.IpAddress = ip.ToString();
                deviceFound.ValidIf = IpValidIf[ip];

                DeviceList.Add(deviceFound);

                BackgroundWorker bw = new BackgroundWorker();
                BwList.Add(bw);
                bw.DoWork += bw_DoWork;
                bw.RunWorkerCompleted += bw_RunWorkerCompleted;
                // The worker gets a clone, so the background thread never touches the bound row;
                // the completion handler finds the row again by IP address.
                bw.RunWorkerAsync(deviceFound.Clone());
            }
            // ScanIsDone must be set before both calls, because each returns early without it.
            ScanIsDone = true;
            SelectNewDevices();
            this.DiscoverTopology();
        }
        
        /// <summary>
        /// Runs only when the scan is done, topology is done and no device probe remains; calls
        /// that arrive earlier return and a later completion calls again.
        /// </summary>
        private void SelectNewDevices()
        {
            if (!ScanIsDone || !TopologyIsDone)
                return;
            
            if (BwList.Count != 0)
                return;
            
            label1.Text = InfoStrings.SearchingForDevicesDone;
            // Unknown products are never preselected; other rows are selected exactly when they
            // are not in the project, e.g. a known device with InProject false becomes selected.
            dgv_Devices.Rows.OfType<DataGridViewRow>().All(c =>
            {
                if (DeviceList[c.Index].Product == ProductIxneren.Unknown)
                {
                    c.Selected = false;
                    return true;
                }
                c.Selected = !DeviceList[c.Index].InProject;
                return true;
            });
            OkEnabled = true;
            ui_btn_Search.Enabled = true;
        }


        /// <summary>
        /// Connects to one address and returns {row, device, config} on success or just {row} if
        /// any step throws.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            EthernetIxnerenDevice deviceFound = (EthernetIxnerenDevice)e.Argument;

            try
            {
                BasicIxnerenConfig info = new BasicIxnerenConfig();
                DeviceIxneren device = new DeviceIxneren(0, deviceFound.IpAddress);
                // SNMP is skipped while reading the basic configuration, and the flag is cleared
                // again on the object GetDevice returned, which is the one stored in the row.
                device.Con.SkipSnmp = true;
                device.Connect();
                info.CopyFrom(device.Basic);
                info.Detail = device.Basic.Detail;
                device = (DeviceIxneren)device.GetDevice();
                device.Disconnect();
                device.Con.SkipSnmp = false;
                e.Result = new object[] { deviceFound, device, info };
            }
            catch
            {
                e.Result = new object[] { deviceFound };
            }
        }
        
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The array length tells the two outcomes apart: 1 means the probe failed, 3 means it
            // succeeded.
            object[] res = (object[])e.Result;
            int idx = 0;
            EthernetIxnerenDevice d = (EthernetIxnerenDevice)res[idx++];
            // Single needs exactly one row with this address and throws if there is none or more
            // than one.
            EthernetIxnerenDevice q = DeviceList.Where(c => c.IpAddress.Equals(d.IpAddress)).Single();

            if (res.Length == 1)
            {
                // Unknown marks the row so SelectNewDevices leaves it unselected.
                q.Product = ProductIxneren.Unknown;
                q.Name = "???";
                BwList.Remove((BackgroundWorker)sender);
                dgv_Devices.Refresh();
                SelectNewDevices();
                this.DiscoverTopology();
            }
            else
            {
                DeviceIxneren device = (DeviceIxneren)res[idx++];
                BasicIxnerenConfig info = (BasicIxnerenConfig)res[idx++];

                q.Name = Translate.GetEnumString(info.Product);
                q.Description = info.Description;
                q.Detail = info.Detail;
                q.Serial = info.Serial;
                q.Firmware = info.Version.ToString();
                q.Device = device;
                q.Product = info.Product;
                // SNMP column shows the detected protocol version, or a dash for anything else.
                switch (device.Con.ProtocolDetected)
                {
                    case DevProtocol.Snmpv2c: q.SNMP = "2"; break;
                    case DevProtocol.Snmpv3: q.SNMP = "3"; break;
                    default: q.SNMP = "-"; break;
                }

                q.InProject = false;
                // A row counts as in the project only if exactly one element in the project has
                // the same address; zero or several matches leave it false.
                IEnumerable<IxnerenElement> list = from u in Project.Elements.OfType<IxnerenElement>()
                                                 where u.IpAddress.Equals(q.IpAddress)
                                                 select u;
                if (list.Count() == 1)
                {
                    IxnerenElement d2 = list.Single();
                    q.InProject = true;
                }
                // The worker is removed before the checks below, so the last probe to finish
                // empties BwList and lets them continue.
                BwList.Remove((BackgroundWorker)sender);
                dgv_Devices.Refresh();
                SelectNewDevices();
                this.DiscoverTopology();
            }
        }

        private void dgv_Devices_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }

        /// <summary>
        /// Resets the gate state and restarts the scan; the button is enabled only after a full
        /// run, so bw_ScanIp is idle here.
        /// </summary>
        private void ui_btn_Search_Click(object sender, EventArgs e)
        {
            OkEnabled = false;
            TopologyIsDone = false;
            ui_btn_Search.Enabled = false;
            DeviceList.Clear();
            label1.Text = InfoStrings.SearchingForDevices;
            bw_ScanIp.RunWorkerAsync();
        }
        
        /// <summary>
        /// With the box unchecked, topology counts as done without any scan. Otherwise it waits
        /// until the scan is done and every device probe has ended, then starts one LLDP worker for
        /// each row whose probe produced a Device.
        /// </summary>
        private void DiscoverTopology()
        {
            if (checkBox1.Checked == false)
            {
                TopologyIsDone = true;
            }
            else
            {
                if (!ScanIsDone)
                    return;

                if (BwList.Count != 0)
                    return;


                foreach (EthernetIxnerenDevice d in Devices) 
                {

                    if (d.Device == null)
                        continue;
                    BackgroundWorker bw = new BackgroundWorker();
                    BwListLldp.Add(bw);
                    // Old LLDP data is cleared so the tables reflect only this scan.
                    d.Device.Lldp.ClearLocalDevice();
                    d.Device.Lldp.ClearRemoteDevices();
                    bw.DoWork += bw_ScanTopology_DoWork;
                    bw.RunWorkerCompleted += bw_ScanTopology_RunWorkerCompleted;
                    label1.Text = InfoStrings.ScanningTopology;
                    bw.RunWorkerAsync(d);
                }

                // When no row has a device, no worker was started, so topology finishes here.
                if (BwListLldp.Count == 0)
                {
                    TopologyIsDone = true;
                    SelectNewDevices();
                }
            }
        }
       
        /// <summary>
        /// Reads the LLDP local and remote tables into the device object; errors are swallowed so
        /// the completion still fires and the worker count still drops.
        /// </summary>
        private void bw_ScanTopology_DoWork(object sender, DoWorkEventArgs e)
        {
            EthernetIxnerenDevice deviceInfo = (EthernetIxnerenDevice)e.Argument;

            try
            {
                deviceInfo.Device.Lldp.Get_LLDPLocTable(deviceInfo.Device);
                deviceInfo.Device.Lldp.Get_LLDPRemTable(deviceInfo.Device);
            }
            catch
            {

            }
        }

        private List<BackgroundWorker> BwListLldp = new List<BackgroundWorker>();

        /// <summary>
        /// The last LLDP worker to finish marks topology done and triggers the final selection.
        /// </summary>
        private void bw_ScanTopology_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BwListLldp.Remove((BackgroundWorker)sender);
            if (BwListLldp.Count == 0)
            {
                label1.Text = InfoStrings.SearchingForDevicesDone;
                TopologyIsDone = true;
                SelectNewDevices();
            }
        }

        /// <summary>
        /// Checking the box starts topology discovery; unchecking it drops the remote LLDP entries
        /// of each row that has a device.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                this.DiscoverTopology();
            else
            {
                dgv_Devices.Rows.OfType<DataGridViewRow>().All(c =>
                {
                    EthernetIxnerenDevice d = DeviceList[c.Index];
                    if (d.Device != null)
                        d.Device.Lldp.ClearRemoteDevices();
                    return true;
                });
            }
        }
    }
}
