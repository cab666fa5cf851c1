/*
 * Lists the devices found on the network and lets the user open the configuration, status or front
 * panel of the selected one. Find runs bwf to fetch an address list off the UI thread. When it
 * completes, it adds one row per address and starts one BackgroundWorker per row to probe that
 * device. As each probe completes, it fills in its row and removes its worker from BwList. Buttons
 * come back only when IsDone is set and BwList is empty. Config and Status share a login loop that
 * first tries the project's stored credentials and then prompts the user.
 */
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Elements;
using Rensatix.Interfaces;
using Rensatix.Items;
using Rensatix.Resources;
using Rensatix.Settings;
using System;
using System.Collections.Generic;

using System.Linq;
using System.Media;
using System.Net;
using System.Windows.Forms;
using ZedGraph;

namespace Rensatix.Forms
{
    public partial class QuickSetupForm : IxnerenForm, IProject
    {
        /// <summary>
        /// Wires the address-search worker to its handlers. It then rebinds the grid from the
        /// designer's binding source to DeviceList, so rows come only from the probe results.
        /// </summary>
        public QuickSetupForm()
        {
            InitializeComponent();
            
            bwf.DoWork += new System.ComponentModel.DoWorkEventHandler(bwf_DoWork);
            bwf.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bwf_RunWorkerCompleted);

            
            dgv1.DataSource = DeviceList;
            // The list is made read-only for the grid, so rows change only through the worker
            // completions below.
            DeviceList.AllowEdit = false;
            DeviceList.AllowNew = false;
            DeviceList.AllowRemove = false;

            // Header texts are looked up through EthernetIxnerenDevice property names, even though
            // the rows hold QuickIxnerenDevice objects. Each column's DataPropertyName therefore
            // has to exist on that type as well.
            foreach (System.Windows.Forms.DataGridViewColumn c in dgv1.Columns)
            {
                c.HeaderText = Translate.GetPropertyString(typeof(EthernetIxnerenDevice), c.DataPropertyName);
            }
        }

        private Project project;

        /// <summary>
        /// Read by the login steps and by btn_Panel_Click, so it has to be set before those buttons
        /// are used.
        /// </summary>
        public Project Project { get => project; set => project = value; }

        /// <summary>
        /// Opening the form starts a search straight away, through the same path as pressing Find.
        /// </summary>
        private void QuickSetupForm_Load(object sender, EventArgs e)
        {
            btn_Find_Click(sender, e);
        }

        /// <summary>
        /// Fetches the list of addresses to probe. Only one search can run at a time, because
        /// btn_Find_Click returns while it is busy.
        /// </summary>
        System.ComponentModel.BackgroundWorker bwf = new System.ComponentModel.BackgroundWorker();

        /// <summary>
        /// Written by bwf_DoWork on the worker thread and read by bwf_RunWorkerCompleted once that
        /// work has finished.
        /// </summary>
        List<System.Net.IPAddress> IpFoundList = new List<System.Net.IPAddress>();

        // *******************************************************************
        
        List<System.ComponentModel.BackgroundWorker> BwList = new List<System.ComponentModel.BackgroundWorker>();
        /// <summary>
        /// Backing list for the grid, with one entry per found address. Probe completions find
        /// their row by IpAddress, so addresses must be unique within it.
        /// </summary>
        System.ComponentModel.BindingList<QuickIxnerenDevice> DeviceList = new System.ComponentModel.BindingList<QuickIxnerenDevice>();
        /// <summary>
        /// Set only after every probe worker of a search has been started. Together with an empty
        /// BwList, it tells SelectNewDevices that the search is complete.
        /// </summary>
        bool IsDone = false;

        // *******************************************************************

        // *************************************************************************
        // DataGridView ************************************************************
        // *************************************************************************

        QuickIxnerenDevice SelectedDev
        {
            // Returns the bound item of the first entry in SelectedRows, or null when no row is
            // selected. FullRowSelect makes a cell click select its whole row.
            get
            {
                foreach (DataGridViewRow dgvr in dgv1.SelectedRows)
                {
                    QuickIxnerenDevice d = (QuickIxnerenDevice)dgvr.DataBoundItem;
                    return d;
                }
                return null;
            }
        }

        // *************************************************************************
        // Buttons *****************************************************************
        // *************************************************************************

        private void btn_Config_Click(object sender, EventArgs e)
        {
            QuickIxnerenDevice d = SelectedDev;
            // With no selected row, the button does nothing.
            if (SelectedDev == null) return;
            // Device is assigned only when the probe for this row succeeded. Otherwise dev.Connect
            // below fails, and the catch shows the generic configuration message.
            DeviceIxneren dev = d.Device;

            try
            {
                // Connecting first makes Con.ProtocolDetected available to choose the login
                // method.
                dev.Connect();

                // False on the first pass, so the stored project credentials are tried first. A
                // failed login sets it true, and the next pass prompts the user instead.
                bool UseDefault = false;
                // Runs at most twice in the SNMP cases: the stored credentials first, then a
                // prompt after continue. The break after the switch leaves the loop once a case
                // completes.
                while (true)
                {
                    switch (dev.Con.ProtocolDetected)
                    {
                        case DevProtocol.Snmpv2c:
                            if (UseDefault)
                            {
                                EnterSnmp2Form f = new EnterSnmp2Form();
                                f.Text = FormStrings.LoginNormal;
                                // Cancelling the prompt throws a plain Exception. The outer catch
                                // then disconnects and shows the generic configuration error.
                                if (f.ShowDialog() != DialogResult.OK) throw new Exception();
                                dev.LoginSnmpV2c(f.Community);
                                if (Project.CheckLowPasswordSnmp2(f.Community))
                                {
                                    Project.ShowLowPassword();
                                }
                                // After a prompted login succeeds, the user may store the
                                // community as the project's write community, so the next try can
                                // use it without a prompt.
                                if (Project.AskSavePassword())
                                {
                                    Project.SavePasswordSnmp2Write(f.Community);
                                }
                            }
                            else
                            {
                                
                                try
                                {
                                    // Any exception from this login or the low-password check is
                                    // caught below and switches to the prompt.
                                    dev.LoginSnmpV2c(Project.SnmpV2ComunityWrite);
                                    if (Project.CheckLowPasswordSnmp2(Project.SnmpV2ComunityWrite))
                                    {
                                        Project.ShowLowPassword();
                                    }
                                }
                                catch
                                {
                                    UseDefault = true;
                                    // Re-enters the loop, and so the switch, now with UseDefault
                                    // set.
                                    continue;
                                }
                            }
                            break;
                        case DevProtocol.Snmpv3:
                            if (UseDefault)
                            {
                                EnterSnmp3Form f = new EnterSnmp3Form();
                                f.Text = FormStrings.LoginNormal;
                                // Same cancel handling as the SNMPv2c prompt. The entered user,
                                // auth and priv values are what may be saved as the project's
                                // master SNMPv3 credentials.
                                if (f.ShowDialog() != DialogResult.OK) throw new Exception();
                                dev.LoginSnmpV3(f.Username, f.Auth, f.Priv);
                                if (Project.CheckLowPasswordSnmp3(f.Username, f.Auth, f.Priv))
                                {
                                    Project.ShowLowPassword();
                                }
                                if (Project.AskSavePassword())
                                {
                                    Project.SavePasswordSnmp3Master(f.Username, f.Auth, f.Priv);
                                }
                            }
                            else
                            {
                                
                                try
                                {
                                    // Stored master credentials are tried first. Any failure falls
                                    // through to the prompt on the next pass.
                                    dev.LoginSnmpV3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv);
                                    if (Project.CheckLowPasswordSnmp3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv))
                                    {
                                        Project.ShowLowPassword();
                                    }
                                }
                                catch
                                {
                                    UseDefault = true;
                                    continue;
                                }
                            }
                            break;
                        default:
                            // Protocols other than SNMPv2c and SNMPv3 always prompt for a master
                            // password; no stored value is tried.
                            EnterPasswordForm pf = new EnterPasswordForm();
                            if (pf.ShowDialog() != DialogResult.OK) throw new Exception();
                            dev.Login(LoginLevelIxnerenDevice.Master, pf.Password);
                            break;
                    }
                    break;
                }

                // A login that leaves the device below Master level is reported as a bad password,
                // even if the login call itself did not throw.
                if (dev.Level != LoginLevelIxnerenDevice.Master) throw new BadPasswordException();

                DeviceConfigForm f1 = new DeviceConfigForm();
                // The configuration form gets a new Project instance, while the status form below
                // gets this form's Project.
                f1.Project = new Project();
                f1.Dev = dev;
                f1.ShowDialog();
                // Logout and disconnect happen only after the modal dialog closes.
                dev.Logout();

                dev.Disconnect();
            }
            catch (Exception ex)
            {
                // Disconnect is attempted on every failure, and its own errors are swallowed so
                // that the message below is still shown.
                try
                {
                    dev.Disconnect();
                }
                catch { }
                // Maps known exception types to their messages. A program-reading failure adds its
                // PgmText on a second line.
                if (ex is BadPasswordException)
                {
                    MessageBox.Show(ErrorStrings.BadPassword);
                }
                else if (ex is BadConSnmpException)
                {
                    MessageBox.Show(ErrorStrings.BadConSnmp);
                }
                else if (ex is BadPgmReadingException)
                {
                    BadPgmReadingException e1 = (BadPgmReadingException)ex;
                    
                    MessageBox.Show(string.Format("{0}\n{1}", ErrorStrings.DeviceConfig, e1.PgmText));
                }
                else
                {
                    MessageBox.Show(ErrorStrings.DeviceConfig);
                }
            }
        }

        /// <summary>
        /// Follows the same connect and login sequence as btn_Config_Click, then shows
        /// DeviceStatusForm with this form's Project. Unrecognised errors show the status message.
        /// </summary>
        private void btn_Status_Click(object sender, EventArgs e)
        {
            QuickIxnerenDevice d = SelectedDev;
            if (SelectedDev == null) return;
            DeviceIxneren dev = d.Device; 

            try
            {
                dev.Connect();

                bool UseDefault = false;
                while (true)
                {
                    switch (dev.Con.ProtocolDetected)
                    {
                        case DevProtocol.Snmpv2c:
                            if (UseDefault)
                            {
                                EnterSnmp2Form f = new EnterSnmp2Form();
                                f.Text = FormStrings.LoginNormal;
                                if (f.ShowDialog() != DialogResult.OK) throw new Exception();
                                dev.LoginSnmpV2c(f.Community);
                                if (Project.CheckLowPasswordSnmp2(f.Community))
                                {
                                    Project.ShowLowPassword();
                                }
                                if (Project.AskSavePassword())
                                {
                                    Project.SavePasswordSnmp2Write(f.Community);
                                }
                            }
                            else
                            {
                                
                                try
                                {
                                    dev.LoginSnmpV2c(Project.SnmpV2ComunityWrite);
                                    if (Project.CheckLowPasswordSnmp2(Project.SnmpV2ComunityWrite))
                                    {
                                        Project.ShowLowPassword();
                                    }
                                }
                                catch
                                {
                                    UseDefault = true;
                                    continue;
                                }
                            }
                            break;
                        case DevProtocol.Snmpv3:
                            if (UseDefault)
                            {
                                EnterSnmp3Form f = new EnterSnmp3Form();
                                f.Text = FormStrings.LoginNormal;
                                if (f.ShowDialog() != DialogResult.OK) throw new Exception();
                                dev.LoginSnmpV3(f.Username, f.Auth, f.Priv);
                                if (Project.CheckLowPasswordSnmp3(f.Username, f.Auth, f.Priv))
                                {
                                    Project.ShowLowPassword();
                                }
                                if (Project.AskSavePassword())
                                {
                                    Project.SavePasswordSnmp3Master(f.Username, f.Auth, f.Priv);
                                }
                            }
                            else
                            {
                                
                                try
                                {
                                    dev.LoginSnmpV3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv);
                                    if (Project.CheckLowPasswordSnmp3(Project.SnmpV3MasterUser, Project.SnmpV3MasterAuth, Project.SnmpV3MasterPriv))
                                    {
                                        Project.ShowLowPassword();
                                    }
                                }
                                catch
                                {
                                    UseDefault = true;
                                    continue;
                                }
                            }
                            break;
                        default:
                            EnterPasswordForm pf = new EnterPasswordForm();
                            if (pf.ShowDialog() != DialogResult.OK) throw new Exception();
                            dev.Login(LoginLevelIxnerenDevice.Master, pf.Password);
                            break;
                    }
                    break;
                }

                // As in configuration, anything below Master level is treated as a bad password.
                if (dev.Level != LoginLevelIxnerenDevice.Master) throw new BadPasswordException();

                DeviceStatusForm f1 = new DeviceStatusForm();
                f1.Project = Project;
                f1.Dev = dev;
                f1.ShowDialog();
                dev.Logout();

                dev.Disconnect();
            }
            catch (Exception ex)
            {
                try
                {
                    dev.Disconnect();
                }
                catch { }
                if (ex is BadPasswordException)
                {
                    MessageBox.Show(ErrorStrings.BadPassword);
                }
                else if (ex is BadConSnmpException)
                {
                    MessageBox.Show(ErrorStrings.BadConSnmp);
                }
                else if (ex is BadPgmReadingException)
                {
                    BadPgmReadingException e1 = (BadPgmReadingException)ex;
                    
                    MessageBox.Show(string.Format("{0}\n{1}", ErrorStrings.DeviceConfig, e1.PgmText));
                }
                else
                {
                    MessageBox.Show(ErrorStrings.DeviceStatus);
                }
            }
        }

        private void btn_Find_Click(object sender, EventArgs e)
        {
            // Ignores Find while an address search is still running.
            if (bwf.IsBusy) return;

            // Clears the old rows and disables every button. They are re-enabled by
            // SelectNewDevices once all probes have reported.
            DeviceList.Clear();
            btn_Find.Enabled = false;
            btn_Config.Enabled = false;
            btn_Status.Enabled = false;
            btn_Panel.Enabled = false;

            bwf.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread. Any failure yields an empty list, so the completion adds no
        /// rows and re-enables the buttons at once.
        /// </summary>
        private void bwf_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                IpFoundList = EthIxnerenConnection.GetIpAddressList();
            }
            catch  
            {
                IpFoundList = new List<IPAddress>();
            }
        }

        /// <summary>
        /// Runs after the address search. IsDone stays false while the per-address workers are
        /// being created and started.
        /// </summary>
        private void bwf_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            IsDone = false;
            BwList.Clear();

            foreach (IPAddress ip in IpFoundList)
            {
                QuickIxnerenDevice d = new QuickIxnerenDevice();
                d.IpAddress = ip.ToString();
                DeviceList.Add(d);

                System.ComponentModel.BackgroundWorker bw = new System.ComponentModel.BackgroundWorker();
                BwList.Add(bw);
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                // Each worker receives the row's Clone() as its argument. The completion finds the
                // real row again by matching IpAddress.
                bw.RunWorkerAsync(d.Clone());
            }

            IsDone = true;
            // Needed when no address was found: no probe worker exists to call SelectNewDevices
            // later. For example, with zero addresses BwList stays empty and the buttons are
            // re-enabled here.
            SelectNewDevices();
        }

        /// <summary>
        /// Probes one address on a worker thread. It connects with SkipSnmp on, copies the basic
        /// configuration and its Detail into a new BasicIxnerenConfig, and replaces dev with the
        /// result of GetDevice. It then disconnects and turns SkipSnmp off again on that returned
        /// device, which is the one later stored on the row.
        /// </summary>
        private void bw_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            QuickIxnerenDevice d = (QuickIxnerenDevice)e.Argument;

            try
            {
                BasicIxnerenConfig c = new BasicIxnerenConfig();
                DeviceIxneren dev = new DeviceIxneren(0, d.IpAddress);    
                dev.Con.SkipSnmp = true;
                dev.Connect();
                c.CopyFrom(dev.Basic);
                c.Detail = dev.Basic.Detail;

                dev = (DeviceIxneren)dev.GetDevice();                
                dev.Disconnect();
                dev.Con.SkipSnmp = false;

                // On success the result is {row copy, device, config}. Any exception leaves just
                // {row copy}, and the completion uses the array length to tell the two apart.
                e.Result = new object[] { d, dev, c };
            }
            catch
            {
                e.Result = new object[] { d };
            }
        }

        /// <summary>
        /// Runs once per probe worker. Single throws unless exactly one row has the probed address.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            object[] objs = (object[])e.Result;
            int i = 0;
            QuickIxnerenDevice x = (QuickIxnerenDevice)objs[i++];
            QuickIxnerenDevice d = DeviceList.Where(c => c.IpAddress.Equals(x.IpAddress)).Single();

            // A failed probe marks the row as Unknown with the name "???", and leaves its other
            // columns and its Device unset.
            if (objs.Length == 1)
            {
                d.Product = ProductIxneren.Unknown;
                d.Name = "???";
                BwList.Remove((System.ComponentModel.BackgroundWorker)sender);
                dgv1.Refresh();
                SelectNewDevices();
            }
            else
            {
                DeviceIxneren dev = (DeviceIxneren)objs[i++];
                BasicIxnerenConfig c = (BasicIxnerenConfig)objs[i++];

                // The name comes from the translated product enum, and the firmware from
                // Version.ToString.
                d.Name = Translate.GetEnumString(c.Product);
                d.Description = c.Description;
                d.Serial = c.Serial;
                d.Firmware = c.Version.ToString();

                d.Device = dev;
                d.Product = c.Product;
                d.Detail = c.Detail;
                // The SNMP column shows "2" or "3" for the detected SNMP version and "-" for any
                // other protocol.
                switch (dev.Con.ProtocolDetected)
                {
                    case DevProtocol.Snmpv2c: d.SNMP = "2"; break;
                    case DevProtocol.Snmpv3: d.SNMP = "3"; break;
                    default: d.SNMP = "-"; break;
                }

                // The worker is removed before SelectNewDevices runs, so the last completion to
                // arrive finds BwList empty and re-enables the buttons.
                BwList.Remove((System.ComponentModel.BackgroundWorker)sender);
                dgv1.Refresh();
                SelectNewDevices();
            }
        }

        /// <summary>
        /// Does nothing until IsDone is set and every probe worker has been removed from BwList.
        /// Find, Config and Status are enabled then, and btn_Panel is set disabled.
        /// </summary>
        private void SelectNewDevices()
        {
            if (!IsDone) return;
            if (BwList.Count > 0) return;
            btn_Find.Enabled = true;
            btn_Config.Enabled = true;
            btn_Status.Enabled = true;
            btn_Panel.Enabled = false;
        }

        /// <summary>
        /// Builds an element from the row's product and detail and fills in its address, firmware
        /// version and the project's SNMP credentials. The read community is taken from the
        /// project's write community. The element is added to Project.Elements before the front
        /// panel dialog opens.
        /// </summary>
        private void btn_Panel_Click(object sender, EventArgs e)
        {
            QuickIxnerenDevice d = SelectedDev;
            if (SelectedDev == null) return;

            try
            {
                EthernetIxnerenDevice d1 = new EthernetIxnerenDevice();
                d1.Product = d.Product;
                d1.Detail = d.Detail;

                IxnerenElement p = IxnerenElement.CreateIxnerenElement(d1);

                p.IpAddress = d.IpAddress;
                // int.Parse throws when Firmware is null or not a plain integer, as on a row whose
                // probe failed. The catch below then shows the status error.
                p.Version = int.Parse(d.Firmware);
                p.SnmpV2CommunityRead = Project.SnmpV2ComunityWrite;
                p.SnmpV3User = Project.SnmpV3MasterUser;
                p.SnmpV3Auth = Project.SnmpV3MasterAuth;
                p.SnmpV3Priv = Project.SnmpV3MasterPriv;

                FrontPanel f = new FrontPanel();
                f.Project = Project;
                f.Element = p;
                f.Project.Elements.Add(f.Element);
                f.ShowDialog();
            }
            catch (Exception ex)
            {
                if (ex is BadPasswordException)
                {
                    MessageBox.Show(ErrorStrings.BadPassword);
                }
                else
                {
                    MessageBox.Show(ErrorStrings.DeviceStatus);
                }
            }
        }
    }
}
