using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel;
using System;
using Rensatix.Resources;
using Rensatix.Elements;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Rensatix.Controls;
using Rensatix.Elements;
using Rensatix.Events;
using Rensatix.Tools;
using Rensatix.Forms;
using Rensatix.Devices;
using Rensatix.Resources;
using Rensatix;
using Rensatix.Settings;
using Rensatix.Resources;
using Rensatix.Attributes;
using Rensatix.Interfaces;

namespace Rensatix.Forms
{
    public partial class DiscoverTopology : Form
    {
        List<BackgroundWorker> BwListLldp = null;
        private Label label1;

        public DiscoverTopology(Point middleLocation)
        {
            InitializeComponent();
            BwListLldp = new List<BackgroundWorker>();

            this.Capture = true;

            Left = middleLocation.X - Width / 2;
            Top = middleLocation.Y - Height / 2;
        }

        private void DiscoverTopology_Load(object sender, EventArgs e)
        {
            label1.Text = InfoStrings.ScanningTopology;
            AlignToCenter(label1);

            if (Devices.Count() == 0)
                this.Close();

            foreach (IxnerenElement m in Devices)
            {
                BackgroundWorker bw = new BackgroundWorker();
                BwListLldp.Add(bw);
                m.Lldp.ClearLocalDevice();
                m.Lldp.ClearRemoteDevices();
                bw.DoWork += new System.ComponentModel.DoWorkEventHandler(bw_ScanTopology_DoWork);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_ScanTopology_RunWorkerCompleted);
                bw.RunWorkerAsync(m);
            }
        }

        private void bw_ScanTopology_DoWork(object sender, DoWorkEventArgs e)
        {
            IxnerenElement e200m = (IxnerenElement)e.Argument;
            try
            {
                e200m.MonitorConnectUser();
                e200m.Lldp.Get_LLDPLocTable(e200m.MonitorDev);
                e200m.Lldp.Get_LLDPRemTable(e200m.MonitorDev);
                e200m.MonitorDisconnect();
            }
            catch (Exception innerExc)
            {
                if (innerExc is BadPasswordException ||
                    innerExc is BadPasswordSnmp2Exception ||
                    innerExc is BadPasswordSnmp3Exception)
                {
                    Project.CallDebug(new DebugEvent(string.Format("SNMP bad password [{0}] ", innerExc.Message)));
                }

                e200m.MonitorDisconnect(false);
            }
        }

        private void bw_ScanTopology_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BwListLldp.Remove((BackgroundWorker)sender);
            if (BwListLldp.Count == 0)
            {
                label1.Text = InfoStrings.SearchingForDevicesDone;
                this.Close();
            }
        }

        private void AlignToCenter(Label label)
        {
            label.Left = Center.X - label.Width / 2;
            label.Top = Center.Y - label.Height / 2;
        }

        private System.Drawing.Point Center
        {
            get
            {
                return new System.Drawing.Point
                (
                    this.Width / 2,
                    this.Height / 2 - 4
                );
            }
        }

        private IxnerenElement[] Devices
        {
            get
            {
                return Project.Elements.OfType<IxnerenElement>().ToArray();
            }
        }

        private Project project;
        public Project Project
        {
            get { return project; }
            set { project = value; }
        }

        private void DiscoverTopology_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }


}
