/*
 * Finds Ethernet devices in normal and boot mode, lists them in a read-only grid and starts
 * firmware upgrades for the rows the user selects. Loading the form or pressing Search runs
 * bw_ScanIp, whose completion handler adds one row per address, queries boot-mode devices at once
 * and starts one BackgroundWorker per normal-mode device to read its configuration. Each worker's
 * completion fills in its row and removes itself from BwList; once the scan is done and BwList is
 * empty, SelectNewDevices enables the controls and preselects eligible rows. Choosing a firmware
 * folder runs CheckFiles to match a file to each selected device, and Upgrade or DO 22 asks for
 * credentials and opens UpgradeProcessIxnerenDeviceForm per device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Rensatix.Resources;

using Rensatix.Devices;

namespace Rensatix.Forms
{
    public partial class UpgradeEthernetIxnerenDeviceForm : IxnerenDialogForm
    {
        /// <summary>
        /// Bound to dgv_Devices, so a row's index in the grid is its index here; the Devices
        /// property and SelectNewDevices rely on that match.
        /// </summary>
        BindingList<UpgradeIxnerenDevice> DeviceList = new BindingList<UpgradeIxnerenDevice>();
        /// <summary>
        /// Workers still reading normal-mode devices; an empty list means every row has been filled
        /// in, which SelectNewDevices needs before it enables anything.
        /// </summary>
        List<BackgroundWorker> BwList = new List<BackgroundWorker>();

        /// <summary>
        /// Set once the address scan has produced its rows, so SelectNewDevices does nothing before
        /// the grid holds every device.
        /// </summary>
        bool IsDone = false;

        /// <summary>
        /// All four action buttons start disabled: Search and Browse come on when the scan
        /// finishes, Upgrade when CheckFiles finds a file, DO 22 when the selection passes
        /// Check2223.
        /// </summary>
        public UpgradeEthernetIxnerenDeviceForm()
        {
            InitializeComponent();
            btn_Upgrade.Enabled = false;
            ui_btn_Search.Enabled = false;
            btn_Browse.Enabled = false;
            ui_btn_Do22.Enabled = false;
        }

        private void UpgradeEthernetIxnerenDeviceForm_Load(object sender, EventArgs e)
        {
            
            // Users cannot add or edit rows; the list is filled only by the scan handlers.
            DeviceList.AllowEdit = false;
            DeviceList.AllowNew = false;
            label1.Text = InfoStrings.SearchingForDevices;
            // Binding first creates the columns, so the header and width loops below have columns
            // to work on.
            dgv_Devices.DataSource = DeviceList;
            foreach (DataGridViewColumn Column in dgv_Devices.Columns)
                Column.HeaderText = Translate.GetPropertyString(typeof(EthernetIxnerenDevice), Column.DataPropertyName);
            
            // Autosizing is switched off so the fixed widths set next stay in place.
            dgv_Devices.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            foreach (DataGridViewColumn Column in dgv_Devices.Columns)
            {
                if (Column.DataPropertyName.Equals(@"Name"))
                    Column.Width = 130;
                else if (Column.DataPropertyName.Equals(@"InProject"))
                    Column.Width += 20;
            }

            // The scan runs off the UI thread; its results come back through
            // bw_ScanIp_RunWorkerCompleted.
            bw_ScanIp.RunWorkerAsync();
        }

        private void btn_FindNormal_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Written by bw_ScanIp_DoWork on the worker thread and read by its completion handler,
        /// which runs after DoWork has finished.
        /// </summary>
        List<System.Net.IPAddress> IpFoundList;
        List<System.Net.IPAddress> IpFoundListBoot;

        /// <summary>
        /// Gathers normal-mode and boot-mode addresses; a failure in either query empties both
        /// lists, so the search then shows no devices.
        /// </summary>
        private void bw_ScanIp_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                IpFoundList = EthIxnerenConnection.GetIpAddressList();
                IpFoundListBoot = EthBootIxnerenConnection.GetIpAddressList();
            }catch(Exception)
            {
                IpFoundList = new List<System.Net.IPAddress>();
                IpFoundListBoot = new List<System.Net.IPAddress>();
            }

            // An address that answers in both lists is dropped from the boot list so it gets one
            // row, as a normal-mode device.
            foreach (System.Net.IPAddress ip in IpFoundList)
                if (IpFoundListBoot.Contains(ip)) IpFoundListBoot.Remove(ip);
        }

        /// <summary>
        /// Rebuilds the grid from the scan. Completion events are posted to the UI thread, so no
        /// per-device worker's completion can run before this handler returns and sets IsDone.
        /// </summary>
        private void bw_ScanIp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BwList.Clear();
            DeviceList.Clear();

            // Each normal-mode address gets a row holding only its IP and its own worker; the
            // worker gets a clone, and its result is matched back to this row by IP address.
            foreach (System.Net.IPAddress ip in IpFoundList)
            {
                System.Net.IPAddress ipp = ip;

                UpgradeIxnerenDevice dev = new UpgradeIxnerenDevice();
                dev.IpAddress = ipp.ToString();
                dev.InBoot = false;
                DeviceList.Add(dev);

                BackgroundWorker bw = new BackgroundWorker();
                BwList.Add(bw);
                bw.DoWork += bw_DoWork;
                bw.RunWorkerCompleted += bw_RunWorkerCompleted;
                bw.RunWorkerAsync(dev.Clone());
            }

            // Boot-mode devices are queried here on the UI thread, one after another, so the form
            // waits on each connection.
            foreach (System.Net.IPAddress ip in IpFoundListBoot)
            {
                System.Net.IPAddress ipp = ip;
                UpgradeIxnerenDevice dev = new UpgradeIxnerenDevice();
                dev.IpAddress = ipp.ToString();
                dev.InBoot = true;
                dev.SNMP = @"-";
                dev.Protocol = DevProtocol.Pgm;
                // If the boot device does not answer, the row keeps only its IP address, boot
                // flag, "-" for SNMP and the Pgm protocol.
                try
                {
                    DeviceIxnerenBoot dev2 = new DeviceIxnerenBoot(dev.IpAddress);
                    dev2.Connect();
                    dev2.CmdTest();
                    dev.Name = Translate.GetEnumString(dev2.Product);
                    dev.Product = dev2.Product;
                    dev.Serial = dev2.Serial;
                    dev.Description = dev2.Description;
                    dev2.Disconnect();
                }
                catch
                {
                }
                DeviceList.Add(dev);
            }

            // When no normal-mode addresses were found, BwList is already empty and this call
            // finishes the search right away.
            IsDone = true;
            SelectNewDevices();
        }
        /// <summary>
        /// Runs after the scan and after each device worker; it only acts once both the scan is
        /// done and the last worker has removed itself.
        /// </summary>
        private void SelectNewDevices()
        {
            if (!IsDone)
                return;

            if (BwList.Count != 0)
                return;

            label1.Text = InfoStrings.SearchingForDevicesDone;
            ui_btn_Search.Enabled = true;
            btn_Browse.Enabled = true;
            // All is used only to visit every row; the lambda returns true so no row is skipped.
            // Boot-mode rows and rows passing Check2223 are selected.
            dgv_Devices.Rows.OfType<DataGridViewRow>().All(c =>
            {
                UpgradeIxnerenDevice d = DeviceList[c.Index];
                c.Selected = d.InBoot || Check2223(d);
                return true;
            });

            // Setting Selected in code may not raise the event, so the DO 22 button state is
            // recomputed here directly.
            dgv_Devices_SelectionChanged(null, null);
        }

        /// <summary>
        /// Reads one device's configuration on a worker thread; the result array order (request,
        /// device, config) must match the unpacking in bw_RunWorkerCompleted.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            UpgradeIxnerenDevice dev = (UpgradeIxnerenDevice)e.Argument;

            try
            {
                BasicIxnerenConfig mc = new BasicIxnerenConfig();
                DeviceIxneren dm = new DeviceIxneren(0, dev.IpAddress);
                // SNMP is skipped for this connection; the protocol actually found is read later
                // from dm.Con.ProtocolDetected.
                dm.Con.SkipSnmp = true;
                dm.Connect();
                mc.CopyFrom(dm.Basic);

                // HwId is set explicitly after CopyFrom; bw_RunWorkerCompleted maps it to a
                // hardware model.
                mc.HwId = dm.Basic.HwId;

                // dm is replaced by the object GetDevice returns, and that object is the one
                // disconnected and passed back.
                dm = (DeviceIxneren)dm.GetDevice();

                dm.Disconnect();

                e.Result = new object[] { dev, dm, mc };
            }
            catch
            {
                // Any failure gives a null result, which the completion handler reports as a
                // communication error.
                e.Result = null;
            }
        }

        /// <summary>
        /// Runs on the UI thread once per normal-mode device. A failed device still removes its
        /// worker and calls SelectNewDevices, so the last failure can still end the search.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Result == null)
            {
                MessageBox.Show(ErrorStrings.DeviceComm);
                BwList.Remove((BackgroundWorker)sender);
                SelectNewDevices();
                return;
            }

            object[] eres = (object[])e.Result;
            int num = 0;
            UpgradeIxnerenDevice dev = (UpgradeIxnerenDevice)eres[num++];
            DeviceIxneren dm = (DeviceIxneren)eres[num++];
            BasicIxnerenConfig mc = (BasicIxnerenConfig)eres[num++];

            // Single needs exactly one row with this IP; the scan keeps addresses unique by
            // removing duplicates from the boot list.
            UpgradeIxnerenDevice updev = DeviceList.Where(c => c.IpAddress.Equals(dev.IpAddress)).Single();

            updev.Name = Translate.GetEnumString(mc.Product);
            updev.Description = mc.Description;
            updev.Serial = mc.Serial;
            updev.Firmware = mc.Version.ToString();
            updev.Product = mc.Product;
            updev.Protocol = dm.Con.ProtocolDetected;

            // Versions 22 and 23 take the model from HwId; other versions from the number alone.
            // Examples: version 23 with HwId 0 gives Zero, with 7901 Dev512; version 21 gives
            // Dev256, version 25 Dev512.
            switch (mc.Version)
            {
                case 22:
                case 23:
                    switch (mc.HwId)
                    {
                        case 0:
                            updev.HwModel = HwModel.Zero;
                            break;
                        case 7904:
                            updev.HwModel = HwModel.Dev256;
                            break;
                        case 7901:
                            updev.HwModel = HwModel.Dev512;
                            break;
                        default:
                            updev.HwModel = HwModel.DevNevim;
                            break;
                    }
                    break;
                default:
                    if (mc.Version < 24)
                        updev.HwModel = HwModel.Dev256;
                    else
                        updev.HwModel = HwModel.Dev512;
                    break;
            }

            // Fills the SNMP column: "2" or "3" for the SNMP protocols, "-" otherwise.
            switch (updev.Protocol)
            {
                case DevProtocol.Snmpv2c:
                    updev.SNMP = @"2";
                    break;
                case DevProtocol.Snmpv3:
                    updev.SNMP = @"3";
                    break;
                default:
                    updev.SNMP = @"-";
                    break;
            }

            // Removing this worker before SelectNewDevices lets the final completion see an empty
            // list.
            BwList.Remove((BackgroundWorker)sender);
            dgv_Devices.Refresh();
            SelectNewDevices();
        }

        /// <summary>
        /// Maps each selected grid row to its DeviceList entry by row index; returns an empty array
        /// when nothing is selected.
        /// </summary>
        public UpgradeIxnerenDevice[] Devices
        {
            get
            {
                List<UpgradeIxnerenDevice> Devices = new List<UpgradeIxnerenDevice>();
                dgv_Devices.SelectedRows.OfType<DataGridViewRow>().All(c =>
                {
                    Devices.Add(DeviceList[c.Index]);
                    return true;
                });
                return Devices.ToArray();
            }
        }

        /// <summary>
        /// Restarts only the selected devices in boot mode, with one message box per device for
        /// success or failure.
        /// </summary>
        private void btn_Restart_Click(object sender, EventArgs e)
        {
            foreach (UpgradeIxnerenDevice dev in Devices)
            {
                if (!dev.InBoot)
                    continue;

                DeviceIxnerenBoot m = new DeviceIxnerenBoot(dev.IpAddress);
                try
                {
                    m.Connect();
                    m.CmdRestart();
                    m.Disconnect();
                    MessageBox.Show(@"Restarted");
                }
                catch
                {
                    MessageBox.Show(@"Fail to restart");
                }
            }
        }

        /// <summary>
        /// Starts the dialog at the current folder; a confirmed choice goes through the
        /// FirmwarePath setter, which reruns CheckFiles.
        /// </summary>
        private void btn_Browse_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = FirmwarePath;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                FirmwarePath = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Backed by the text box; setting it rechecks the firmware files for the selected devices.
        /// </summary>
        string FirmwarePath
        {
            get
            {
                return textBox1.Text;
            }
            set
            {
                textBox1.Text = value;
                CheckFiles();
            }
        }

        /// <summary>
        /// Decides for each selected device which firmware file to use and whether it exists;
        /// Upgrade is enabled if any selected device can be updated. Serials must begin with eight
        /// digits (year, month, number), or int.Parse throws.
        /// </summary>
        private void CheckFiles()
        {
            btn_Upgrade.Enabled = false;
            foreach (UpgradeIxnerenDevice dev in Devices)
            {
                dev.CanUpdate = false;
                if (dev.Serial == null)
                    continue;

                // Example: serial "201110..." gives year 2011 and month 10; a year of 0 skips the
                // date test below and goes to product-named files.
                int year = int.Parse(dev.Serial.Substring(0, 4));
                int month = int.Parse(dev.Serial.Substring(4, 2));
                int no = int.Parse(dev.Serial.Substring(6, 2));

                // Devices dated up to October 2011 use a file named after their serial, e.g.
                // fw201110....xml in the chosen folder.
                if (year != 0 && (year < 2011 || (year == 2011 && month <= 10)))
                {
                    string path = Path.Combine(FirmwarePath, string.Format(@"fw{0}.xml", dev.Serial));
                    dev.FirmwareFilename = path;
                    dev.CanUpdate = File.Exists(path);
                }
                else
                {
                    // Later devices use a file named after their product; products not in this
                    // list keep the text "product".
                    string pp = @"product";
                    switch(dev.Product)
                    {
                        case ProductIxneren.Device200M201E: pp = @"200M-2.0.1.E"; break;
                        case ProductIxneren.Device200M204ECA: pp = @"200M-2.0.4.ECA"; break;
                        case ProductIxneren.Device200M204ECB: pp = @"200M-2.0.4.ECB"; break;
                        case ProductIxneren.Device200M210: pp = @"200M-2.1.0"; break;
                        case ProductIxneren.Device200M210E: pp = @"200M-2.1.0.E"; break;
                        case ProductIxneren.Device200M214: pp = @"200M-2.1.4"; break;
                        case ProductIxneren.Device200M214E: pp = @"200M-2.1.4.E"; break;
                        case ProductIxneren.Device200M214EPlus: pp = @"200M-2.1.4.E+"; break;
                        case ProductIxneren.Device200MAdam2: pp = @"200M-ADAM"; break;
                        case ProductIxneren.Device200MAdam8: pp = @"200M-ADAM8"; break;
                        case ProductIxneren.Device200MEva2: pp = @"200M-EVA"; break;
                        case ProductIxneren.Device200MEva8: pp = @"200M-EVA8"; break;
                        case ProductIxneren.Device200MRSE6: pp = @"200M-RS.E6"; break;
                        case ProductIxneren.Device200MRSE5: pp = @"200M-RS.E5"; break;
                        case ProductIxneren.Device200MRSE4: pp = @"200M-RS.E4"; break;
                        case ProductIxneren.Device2G018E: pp = @"2G-0.1.8.E"; break;
                        case ProductIxneren.Device2G018EC: pp = @"2G-0.1.8.EC"; break;
                        case ProductIxneren.Device2G014: pp = @"2G-0.1.4"; break;
                        case ProductIxneren.Device2G014E: pp = @"2G-0.1.4.E"; break;
                        case ProductIxneren.Device2G201E: pp = @"2G-2.0.1.E"; break;
                        case ProductIxneren.Device2G204ECA: pp = @"2G-2.0.4.ECA"; break;
                        case ProductIxneren.Device2G204ECB: pp = @"2G-2.0.4.ECB"; break;
                        case ProductIxneren.Device2G210: pp = @"2G-2.1.0"; break;
                        case ProductIxneren.Device2G210E: pp = @"2G-2.1.0.E"; break;
                        case ProductIxneren.Device2G210EBT: pp = @"2G-2.1.0.EBT"; break;
                        case ProductIxneren.Device2G214: pp = @"2G-2.1.4"; break;
                        case ProductIxneren.Device2G214E: pp = @"2G-2.1.4.E"; break;
                        case ProductIxneren.Device2G214EPlus: pp = @"2G-2.1.4.E+"; break;
                        case ProductIxneren.Device2G217E: pp = @"2G-2.1.7.E"; break;
                        case ProductIxneren.Device2G230E: pp = @"2G-2.3.0.E"; break;
                        case ProductIxneren.Device2G6S116E: pp = @"2G-6S.1.16.E"; break;
                        case ProductIxneren.Device2G6S116F: pp = @"2G-6S.1.16.F"; break;
                        case ProductIxneren.Device2G2710F: pp = @"2G-2.7.1.0.F"; break;
                        case ProductIxneren.Device2G10SF: pp = @"2G-10S.F"; break;
                        case ProductIxneren.Device2GRSE6: pp = @"2G-RS.E6"; break;
                        case ProductIxneren.Device2GRSE5: pp = @"2G-RS.E5"; break;
                        case ProductIxneren.Device2GRSE4: pp = @"2G-RS.E4"; break;
                        case ProductIxneren.Device200M104E4: pp = @"200M-1.0.4.E4"; break;
                        case ProductIxneren.Device200M104E5: pp = @"200M-1.0.4.E5"; break;
                        case ProductIxneren.Device200M104E4Plus: pp = @"200M-1.0.4.E4+"; break;
                        case ProductIxneren.Device200M104E5Plus: pp = @"200M-1.0.4.E5+"; break;
                        case ProductIxneren.Device2G104E4: pp = @"2G-1.0.4.E4"; break;
                        case ProductIxneren.Device2G104E5: pp = @"2G-1.0.4.E5"; break;
                        case ProductIxneren.Device2G104E4Plus: pp = @"2G-1.0.4.E4+"; break;
                        case ProductIxneren.Device2G104E5Plus: pp = @"2G-1.0.4.E5+"; break;
                        case ProductIxneren.DeviceRingIo: pp = @"RING-IO"; break;
                        case ProductIxneren.DeviceLan232Mini: pp = @"LAN232-mini"; break;
                        case ProductIxneren.DeviceLan485Mini: pp = @"LAN485-mini"; break;
                        case ProductIxneren.DeviceLan485: pp = @"LAN-485"; break;
                        case ProductIxneren.DeviceEipi: pp = @"EIPI"; break;
                        case ProductIxneren.DeviceBackbone22: pp = @"BB-X.X.X-22"; break;
                        case ProductIxneren.DeviceIplogDelta1: pp = @"IPLOG-DELTA-1"; break;
                        case ProductIxneren.DeviceIplogDelta2: pp = @"IPLOG-DELTA-2"; break;
                        case ProductIxneren.DeviceIplogDelta2GSM: pp = @"IPLOG-DELTA-2-GSM"; break;
                        case ProductIxneren.DeviceVoIPA: pp = @"VoIP-A"; break;
                    }

                    switch(dev.Product)
                    {
                        // These three products look for files starting with fw32_; all others look
                        // for fw2_.
                        case ProductIxneren.Device2G6S116F:
                        case ProductIxneren.Device2G2710F:
                        case ProductIxneren.Device2G10SF:
                            { 
                                string[] files = Directory.GetFiles(FirmwarePath, @"*.xml");
                                // The pattern ends with an underscore, so for "2G-2.1.4.E" a file
                                // named fw2_2G-2.1.4.E+_... does not match; the first match in
                                // GetFiles order is used.
                                var datefiles = files.Where(q => q.Contains(string.Format(@"{0}fw32_{1}_", Path.DirectorySeparatorChar, pp)));
                                if(datefiles.Count() > 0)
                                {
                                    string path = datefiles.First();
                                    dev.FirmwareFilename = path;
                                    dev.CanUpdate = File.Exists(path);
                                }
                                else
                                {
                                    dev.CanUpdate = false;
                                }
                            } break;
                        default:
                            {
                                string[] files = Directory.GetFiles(FirmwarePath, @"*.xml");
                                var datefiles = files.Where(q => q.Contains(string.Format(@"{0}fw2_{1}_", Path.DirectorySeparatorChar, pp)));
                                if (datefiles.Count() > 0)
                                {
                                    string path = datefiles.First();
                                    dev.FirmwareFilename = path;
                                    dev.CanUpdate = File.Exists(path);
                                }
                                else
                                {
                                    dev.CanUpdate = false;
                                }
                            } break;
                    }
                }

                // One device with a file is enough to enable the Upgrade button for the whole
                // selection.
                if (dev.CanUpdate)
                {
                    btn_Upgrade.Enabled = true;
                }
            }
            dgv_Devices.Refresh();
        }

        /// <summary>
        /// True only for a device dated after October 2011 (or year 0), of one of the nine listed
        /// products, with HwModel Zero and firmware "22" or "23". HwModel Zero is set only for
        /// versions 22 and 23 with HwId 0.
        /// </summary>
        private bool Check2223(UpgradeIxnerenDevice d)
        {
            if (d.Serial == null)
                return false;

            int year = int.Parse(d.Serial.Substring(0, 4));
            int month = int.Parse(d.Serial.Substring(4, 2));
            int no = int.Parse(d.Serial.Substring(6, 2));

            if (year != 0 && (year < 2011 || (year == 2011 && month <= 10)))
            {
                return false;
            }
            

            string pp = @"";
            switch (d.Product)
            {
                case ProductIxneren.Device200M201E: pp = @"200M-2.0.1.E"; break;
                case ProductIxneren.Device200M210E: pp = @"200M-2.1.0.E"; break;
                case ProductIxneren.Device200M214E: pp = @"200M-2.1.4.E"; break;
                case ProductIxneren.Device200M214EPlus: pp = @"200M-2.1.4.E+"; break;
                case ProductIxneren.Device2G014E: pp = @"2G-0.1.4.E"; break;
                case ProductIxneren.Device2G201E: pp = @"2G-2.0.1.E"; break;
                case ProductIxneren.Device2G210E: pp = @"2G-2.1.0.E"; break;
                case ProductIxneren.Device2G214E: pp = @"2G-2.1.4.E"; break;
                case ProductIxneren.Device2G214EPlus: pp = @"2G-2.1.4.E+"; break;
            }

            // This test runs after the product switch; an unlisted product leaves pp empty and
            // falls through to false.
            if (d.HwModel != HwModel.Zero)
                return false;

            if (pp.Length > 0)
            {
                if (d.Firmware.Equals(@"22"))
                {
                    return true;
                }
                if (d.Firmware.Equals(@"23"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For each selected device with a serial, loads its firmware file, asks for credentials
        /// and opens the upgrade process form; the form closes if at least one upgrade was started.
        /// </summary>
        private void btn_Upgrade_Click(object sender, EventArgs e)
        {
            bool doneSomething = false;

            foreach (UpgradeIxnerenDevice dev in Devices)
            {
                if (dev.Serial == null || dev.Serial.Length < 2)
                    continue;

                try
                {
                    // Each continue here, even inside a switch, skips to the next device, since C#
                    // applies continue to the enclosing loop.
                    switch(dev.Product)
                    {
                        case ProductIxneren.Device2G6S116F:
                        case ProductIxneren.Device2G2710F:
                        case ProductIxneren.Device2G10SF:
                            {
                                // The fw32 products read a DataSet_Firmware32; the other dataset
                                // field is cleared so only one is set.
                                Ixneren.DataSet_Firmware32 DsFw = new Ixneren.DataSet_Firmware32();
                                DsFw.ReadXml(dev.FirmwareFilename);
                                dev.FirmwareDataSet = null;
                                dev.FirmwareDataSet32 = DsFw;
                            }
                            break;
                        default:
                            {
                                Ixneren.DataSet_Firmware DsFw = new Ixneren.DataSet_Firmware();
                                DsFw.ReadXml(dev.FirmwareFilename);
                                dev.FirmwareDataSet = DsFw;
                                dev.FirmwareDataSet32 = null;
                                // The file's first device id must match the device serial, or be
                                // the fixed id in the code; otherwise the device is skipped.
                                if (!DsFw.Device[0].Id.Equals("00000000000002"))
                                    if (!DsFw.Device[0].Id.Equals(dev.Serial))
                                        continue;
                            }
                            break;
                    }
                }
                catch
                {
                    continue;
                }

                // Devices in boot mode need no credentials; others are asked for SNMP v2
                // community, SNMP v3 credentials or a password according to their protocol, and
                // cancelling skips the device.
                if (!dev.InBoot)
                    switch (dev.Protocol)
                    {
                        case DevProtocol.Snmpv2c:
                            {
                                EnterSnmp2Form inputDialog = new EnterSnmp2Form();

                                if (inputDialog.ShowDialog() != DialogResult.OK)
                                    continue;

                                dev.SnmpV2CommunityRead = inputDialog.Community;
                            } break;
                        case DevProtocol.Snmpv3:
                            {
                                EnterSnmp3Form inputDialog = new EnterSnmp3Form();

                                if (inputDialog.ShowDialog() != DialogResult.OK)
                                    continue;

                                dev.SnmpV3User = inputDialog.Username;
                                dev.SnmpV3Auth = inputDialog.Auth;
                                dev.SnmpV3Priv = inputDialog.Priv;
                            } break;
                        default:
                            {
                                EnterPasswordForm inputDialog = new EnterPasswordForm();

                                if (inputDialog.ShowDialog() != DialogResult.OK)
                                    continue;

                                dev.Password = inputDialog.Password;
                            } break;
                    }

                // The process form is modal, so devices are upgraded one at a time in selection
                // order.
                UpgradeProcessIxnerenDeviceForm f = new UpgradeProcessIxnerenDeviceForm();
                f.UpgradeDevice = dev;
                doneSomething = true;

                f.ShowDialog();
            }

            if(doneSomething)
                this.Close();
        }

        /// <summary>
        /// Resets the controls and rows and reruns the scan; the same completion path re-enables
        /// them.
        /// </summary>
        private void ui_btn_Search_Click(object sender, EventArgs e)
        {
            btn_Browse.Enabled = false;
            ui_btn_Search.Enabled = false;
            btn_Upgrade.Enabled = false;
            ui_btn_Do22.Enabled = false;
            label1.Text = InfoStrings.SearchingForDevices;
            DeviceList.Clear();
            bw_ScanIp.RunWorkerAsync();
        }

        /// <summary>
        /// Upgrades selected devices that pass Check2223 using firmware built into the program,
        /// picked by the device's firmware version, 22 or 23; unlike Upgrade, the form stays open.
        /// </summary>
        private void ui_btn_Do22_Click(object sender, EventArgs e)
        {
            foreach (UpgradeIxnerenDevice dev in Devices)
            {
                if (!Check2223(dev))
                    continue;

                if (dev.Serial.Length < 2)
                    continue;

                try
                {
                    Ixneren.DataSet_Firmware DsFw = new Ixneren.DataSet_Firmware();
                    System.IO.MemoryStream stream = null;

                    if (dev.Firmware.Equals(@"22")) stream = new System.IO.MemoryStream(FirmwareFiles.fw2_Device2G214E_v022);
                    if (dev.Firmware.Equals(@"23")) stream = new System.IO.MemoryStream(FirmwareFiles.fw2_Device2G214E_v023);


                    // A device whose firmware is neither "22" nor "23" is skipped here.
                    if (stream == null)
                        continue;

                    DsFw.ReadXml(stream);
                    dev.FirmwareDataSet = DsFw;
                }
                catch
                {
                    continue;
                }

                if (!dev.InBoot)
                    switch (dev.Protocol)
                    {
                        case DevProtocol.Snmpv2c:
                            {
                                EnterSnmp2Form inputDialog = new EnterSnmp2Form();

                                if (inputDialog.ShowDialog() != DialogResult.OK)
                                    continue;

                                dev.SnmpV2CommunityRead = inputDialog.Community;
                            } break;
                        case DevProtocol.Snmpv3:
                            {
                                EnterSnmp3Form inputDialog = new EnterSnmp3Form();

                                if (inputDialog.ShowDialog() != DialogResult.OK)
                                    continue;

                                dev.SnmpV3User = inputDialog.Username;
                                dev.SnmpV3Auth = inputDialog.Auth;
                                dev.SnmpV3Priv = inputDialog.Priv;
                            } break;
                        default:
                            {
                                EnterPasswordForm inputDialog = new EnterPasswordForm();

                                if (inputDialog.ShowDialog() != DialogResult.OK)
                                    continue;

                                dev.Password = inputDialog.Password;
                            } break;
                    }
                // Boot-mode devices reach this point without any credentials prompt.
                new UpgradeProcessIxnerenDeviceForm()
                {
                    UpgradeDevice = dev
                }.ShowDialog();
            }
        }

        /// <summary>
        /// DO 22 is enabled only when at least one row is selected and every selected device passes
        /// Check2223.
        /// </summary>
        private void dgv_Devices_SelectionChanged(object sender, EventArgs e)
        {
            int count = 0;
            bool res = true;
            foreach (UpgradeIxnerenDevice dev in Devices)
            {
                ++count;
                if (!Check2223(dev))
                {
                    res = false;
                }
            }
            // An empty selection would otherwise leave res true and enable the button.
            if (count == 0)
                res = false;

            ui_btn_Do22.Enabled = res;
        }
    }
}
