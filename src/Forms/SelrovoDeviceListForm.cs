/*
 * Lists the devices reported by a PgmSelrovoScan in a grid. Dev must be set before the form loads,
 * because its setter creates the scanner and Load queries Dev.Con. On Load the form checks an SNMP
 * value and closes unless it is 1; otherwise a first background worker runs, and its completion
 * starts the scan worker. The scan fills three parallel lists off the UI thread, and its
 * completion handler copies them into the grid and SelrovoDevices. A timer shows the progress text
 * held in MyString.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rensatix.Devices;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using Rensatix.Elements;
using Rensatix.Events;
namespace Rensatix.Forms
{
    public partial class SelrovoDeviceListForm : ConfigIxnerenForm
    {
        /// <summary>
        /// Written by the scan worker and read by timer1_Tick, which shows it in the status label.
        /// </summary>
        String MyString = "";
        /// <summary>
        /// Starts true, so Refresh clicks do nothing until the first worker completes and releases
        /// it.
        /// </summary>
        bool A_busy = true;
        PgmSelrovoScan f;
        /// <summary>
        /// Holds every scanned device except those whose product is "root".
        /// </summary>
        public List<Selrovo_DeviceItem> SelrovoDevices = new List<Selrovo_DeviceItem>();
        /// <summary>
        /// Parallel lists filled by bw2_DoWork, where entry n of each belongs to the same device.
        /// </summary>
        List<int> dev_idx = new List<int>();
        List<int> dev_id = new List<int>();
        List<string> dev_prod = new List<string>();
      
        public SelrovoDeviceListForm()
        {            
            InitializeComponent();
            UserWrite("NONE");        /// pocatecni status
        }
        void UserWrite(string s)
        {
            MyString = s;
        }
        void A_Start()
        {
            // A request is dropped while a scan runs, so only one worker touches the lists at a
            // time.
            if (A_busy) return;
            A_busy = true;
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw2_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw2_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }
        void bw2_DoWork(object sender, DoWorkEventArgs e)
        {
            int ie = 0;
            dev_idx.Clear();
            dev_id.Clear();
            dev_prod.Clear();
            try
            {
                // If the count cannot be read, the lists stay empty and the completion handler
                // clears the grid.
                ie = f.ReadCount();            /// pocet polozek
            }
            catch
            {
                return;
            }
            for (int i = 0; i < ie; i++)
            {
                int index = i;
                int id = 0;
                string p = "";
                UserWrite(String.Format("READING {0}/{1}", i+1, ie));
                try
                {
                    id = f.ReadIdDev(index);
                    p = f.ReadProduct(index);
                   
                }
                catch
                {
                    // A device whose id or product read fails is skipped, so dev_idx can have
                    // gaps. With 3 devices and index 1 failing, it holds 0 and 2.
                    continue;
                }
                /// dd all - root a normalky
                dev_idx.Add(index);
                dev_id.Add(id);
                dev_prod.Add(p);
            }
        }
        void bw2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            A_busy = false;
            ui_dgv.Rows.Clear();
            // Grid rows follow list positions, while the Idx column shows the scan index.
            if (dev_idx.Count > 0) ui_dgv.Rows.Add(dev_idx.Count);
            SelrovoDevices.Clear();
            for (int i = 0; i < dev_idx.Count; i++)
            {
                Selrovo_DeviceItem mi = new Selrovo_DeviceItem();
                mi.IdDev = dev_id[i];
                mi.DevProduct = dev_prod[i];
                // Root devices stay in the grid but are not added to SelrovoDevices.
                if (mi.DevProduct != "root")
                {
                    SelrovoDevices.Add(mi);
                }
                ui_dgv.Rows[i].Cells[0].Value = String.Format("{0}", dev_idx[i]);
                ui_dgv.Rows[i].Cells[1].Value = String.Format("{0}", dev_id[i]);
                ui_dgv.Rows[i].Cells[2].Value = String.Format("{0}", dev_prod[i]);
            }
            UserWrite("DONE");
        }

        Devices.Device _Dev;
        public Devices.Device Dev { get { return _Dev; } set { _Dev = value; f = new Rensatix.Devices.PgmSelrovoScan(this.Dev.Con); } }
        /// <summary> Method is wrtualized for UI Localization         
        /// </summary>
        protected override void TranslateControl(Control c)
        {
        }

        private void SelrovoDeviceList_Load(object sender, EventArgs e)
        {
            if (0x01 != (Int32)Dev.Con.SnmpGetIxneren(String.Format("10.1.0"), 1))
            {
                MessageBox.Show("Selrovo disabled");
                this.Close();
            }
            else
            {
                timer1.Enabled = true;
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
                bw.RunWorkerAsync();
                UserWrite("READING");

            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            ui_lbl_Status.Text = String.Format("PROCES: {0}", MyString);
        }
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
        }
        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The first worker does no work; its completion clears A_busy and starts the first
            // scan.
            A_busy = false;
            A_Start();
        }
        private void SelrovoDeviceList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == System.Windows.Forms.DialogResult.OK)
            {
            }
        }

        private void ui_btn_Refresh_Click(object sender, EventArgs e)
        {
            A_Start();
        }
    }
}
