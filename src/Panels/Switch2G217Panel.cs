/*
 * A panel that draws the switch element's ports as PortControls and shows its IP address. When the
 * element updates, it lays the ports out in groups, adds a fixed PoE-only port "P8" and gives each
 * control a shared context menu. Opening that menu records the clicked port in SelectedPort and
 * decides which items to show. The click handlers then use SelectedPort to toggle a profile or to
 * open a monitor connection. Over that connection they restart PoE, read PoE status or read
 * traffic statistics for the matching device port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Profiles;
using Rensatix.Resources;
using Rensatix.Forms;

namespace Rensatix.Panels
{
    public class Switch2G217Panel : PanelControl
    {
        private IContainer components = null;
        /// <summary>
        /// Holds the port controls made at the last element update, so the next update can remove
        /// them from Controls.
        /// </summary>
        private List<PortControl> Ports = new List<PortControl>();
        /// <summary>
        /// Set each time the port menu opens; the click handlers act on this port.
        /// </summary>
        private PortControl SelectedPort = null;
        private Label lbl_Ip;
        private ContextMenuStrip cms_Port;
        private ToolStripMenuItem tsmi_Profile;
        private ToolStripMenuItem tsmi_PoeRestart;
        private ToolStripMenuItem tsmi_PoeStatus;
        private ToolStripMenuItem tsmi_Stats;

        public Switch2G217Panel()
        {
            InitializeComponent();
            // Hooks hover help into every menu item, submenus included, after the designer has
            // built them.
            InstallHelpOnMenu(cms_Port.Items);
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
            this.components = new Container();
            this.lbl_Ip = new Label();
            this.cms_Port = new ContextMenuStrip(this.components);
            this.tsmi_Profile = new ToolStripMenuItem();
            this.tsmi_PoeRestart = new ToolStripMenuItem();
            this.tsmi_PoeStatus = new ToolStripMenuItem();
            this.tsmi_Stats = new ToolStripMenuItem();
            this.cms_Port.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Ip
            // 
            this.lbl_Ip.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.lbl_Ip.Location = new Point(3, 345);
            this.lbl_Ip.Name = "lbl_Ip";
            this.lbl_Ip.Size = new Size(168, 22);
            this.lbl_Ip.TabIndex = 0;
            this.lbl_Ip.Text = "127.0.0.1";
            this.lbl_Ip.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // cms_Port
            // 
            this.cms_Port.Items.AddRange(new ToolStripItem[] {
                this.tsmi_Profile,
                this.tsmi_PoeRestart,
                this.tsmi_PoeStatus,
                this.tsmi_Stats});
            this.cms_Port.Name = "cms_Port";
            this.cms_Port.Size = new Size(153, 114);
            this.cms_Port.Opening += new CancelEventHandler(this.cms_Port_Opening);
            // 
            // tsmi_Profile
            // 
            this.tsmi_Profile.Name = "tsmi_Profile";
            this.tsmi_Profile.Size = new Size(152, 22);
            this.tsmi_Profile.Text = MenuStrings.Profiles;
            // 
            // tsmi_PoeRestart
            // 
            this.tsmi_PoeRestart.Name = "tsmi_PoeRestart";
            this.tsmi_PoeRestart.Size = new Size(152, 22);
            this.tsmi_PoeRestart.Text = MenuStrings.PoeReset;
            this.tsmi_PoeRestart.Click += new EventHandler(this.tsmi_PoeRestart_Click);
            // 
            // tsmi_PoeStatus
            // 
            this.tsmi_PoeStatus.Name = "tsmi_PoeStatus";
            this.tsmi_PoeStatus.Size = new Size(152, 22);
            this.tsmi_PoeStatus.Text = MenuStrings.PoeStatus;
            this.tsmi_PoeStatus.Click += new EventHandler(this.tsmi_PoeStatus_Click);
            // 
            // tsmi_Stats
            // 
            this.tsmi_Stats.Name = "tsmi_Stats";
            this.tsmi_Stats.Size = new Size(152, 22);
            this.tsmi_Stats.Text = MenuStrings.PortStatistics;
            this.tsmi_Stats.Click += new EventHandler(this.tsmi_Stats_Click);
            // 
            // Switch2G217Panel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Ip);
            this.Name = "Switch2G217Panel";
            this.Load += new EventHandler(this.Switch2G217Panel_Load);
            this.cms_Port.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Walks the menu tree recursively, so items at any depth raise hover help.
        /// </summary>
        void InstallHelpOnMenu(ToolStripItemCollection col)
        {
            foreach (ToolStripItem itm in col)
            {
                itm.MouseHover += new EventHandler(itm_MouseHover);

                if (itm is ToolStripDropDownItem)
                {
                    InstallHelpOnMenu((itm as ToolStripDropDownItem).DropDownItems);
                }
            }
        }

        void UninstallHelpOnMenu(ToolStripItemCollection col)
        {
            foreach (ToolStripItem itm in col)
            {
                // Removing a newly created delegate works because delegates to the same method on
                // the same target compare equal.
                itm.MouseHover -= new EventHandler(itm_MouseHover);

                if (itm is ToolStripDropDownItem)
                {
                    UninstallHelpOnMenu((itm as ToolStripDropDownItem).DropDownItems);
                }
            }
        }

        /// <summary>
        /// Sends the hovered item's Name, such as "tsmi_Stats", as a MenuHoverReq to the project's
        /// help handler.
        /// </summary>
        void itm_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                Help.MenuHoverReq req = new Rensatix.Help.MenuHoverReq((sender as ToolStripItem).Name);
                Project.CallHelpRequest(req);
            }
        }

        private void Switch2G217Panel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The cast throws if Element is set but is not a SwitchElement.
        /// </summary>
        protected Rensatix.Elements.SwitchElement Switch
        {
            get { return (Rensatix.Elements.SwitchElement)Element; }
        }

        protected override void ElementUpdated()
        {
            base.ElementUpdated();

            PortControl pc;

            // Clears the old port controls first, so updates that repeat never stack duplicates.
            foreach (PortControl p in Ports)
            {
                pc = p;
                this.Controls.Remove(pc);
            }

            Ports.Clear();

            // With no switch element, the panel is left without any ports.
            if (Switch == null) return;

            int x, y, off;

            Rensatix.Elements.PortElement port;

            // The 100TX ports form a column near the right edge. It starts 90 pixels above the
            // bottom and grows upward by the control height plus 5. For a panel 400 high with
            // 20-pixel controls, the y values run 310, 285, 260 and so on.
            x = this.Size.Width - 50;
            y = this.Size.Height - 90;
            off = 0;

            foreach (Port100TxElement p100 in Switch.Ports.OfType<Port100TxElement>())
            {
                port = p100;

                pc = PortControl.CreateFromElement(port);
                pc.Model = PortModel.DeviceSmall;
                pc.Location = new Point(x, y);

                Ports.Add(pc);

                off = pc.Height + 5;
                y -= off;
            }

            // P8 is made here rather than taken from Switch.Ports. It is always added just above
            // the last 100TX port.
            pc = PortControl.CreateFromElement(new PortPoeOnlyElement() { Name = "P8", Poe = true });
            pc.Model = PortModel.DeviceSmall;
            pc.Location = new Point(x, y);
            Ports.Add(pc);

            off = pc.Height + 5;
            y -= off;

            // Gigabit copper and then fiber ports share one left column that starts halfway down
            // and grows upward.
            x = 10;
            y = this.Size.Height / 2;
            off = 0;

            foreach (Port1000TElement p1000 in Switch.Ports.OfType<Port1000TElement>())
            {
                port = p1000;

                pc = PortControl.CreateFromElement(port);

                pc.Location = new Point(x, y);

                Ports.Add(pc);

                off = pc.Height + 5;
                y -= off;
            }

            foreach (PortFiberElement pFiber in Switch.Ports.OfType<PortFiberElement>())
            {
                port = pFiber;

                pc = PortControl.CreateFromElement(port);

                pc.Location = new Point(x, y);

                Ports.Add(pc);

                off = pc.Height + 5;
                y -= off;

            }

            // RS-485 ports get their own left column from 90 pixels above the bottom. They are
            // shown disabled.
            x = 10;
            y = this.Size.Height - 90;
            off = 0;

            foreach (PortRs485Element p485 in Switch.Ports.OfType<PortRs485Element>())
            {
                port = p485;

                pc = PortControl.CreateFromElement(port);

                pc.Location = new Point(x, y);
                pc.Enabled = false;

                Ports.Add(pc);

                off = pc.Height + 5;
                y -= off;
            }


            foreach (PortControl p in Ports)
            {
                pc = p;

                // All port controls share a single context menu; the Opening handler finds out
                // which one was clicked.
                pc.ContextMenuStrip = cms_Port;
                this.Controls.Add(pc);
            }

            lbl_Ip.Text = Switch.IpAddress;
        }

        private void cms_Port_Opening(object sender, CancelEventArgs e)
        {
            // Right-clicks on anything other than a port control do not open the menu.
            if (!(cms_Port.SourceControl is PortControl))
            {
                e.Cancel = true;
                return;
            }

            SelectedPort = (PortControl)cms_Port.SourceControl;

            // Every item starts hidden; the checks below show only what fits this port and switch.
            tsmi_PoeRestart.Visible = false;
            tsmi_PoeStatus.Visible = false;
            tsmi_Stats.Visible = false;
            tsmi_Profile.Visible = false;

            Rensatix.Elements.PortTwistElement twist;

            if (SelectedPort.Port is Rensatix.Elements.PortTwistElement)
            {
                tsmi_Profile.Visible = true;
                twist = (Rensatix.Elements.PortTwistElement)SelectedPort.Port;
                // PoE restart and status are offered only on twisted-pair ports with PoE enabled.
                if (twist.Poe)
                {
                    tsmi_PoeRestart.Visible = true;
                    tsmi_PoeStatus.Visible = true;
                }
            }

            // Statistics are offered only on SwitchEElement switches, and not on the PoE-only
            // port.
            if(Switch is Rensatix.Elements.SwitchEElement)
            {
                if (SelectedPort.Port is Rensatix.Elements.PortPoeOnlyElement)
                {
                    tsmi_Stats.Visible = false;
                }
                else
                {
                    tsmi_Stats.Visible = true;
                }
            }
            
            // The profile submenu is rebuilt from Project.Profiles on each opening, so it follows
            // any changes to the profile list.
            tsmi_Profile.DropDownItems.Clear();

            Rensatix.Profiles.Profile p;
            ToolStripMenuItem msub;

            foreach (Object o in Project.Profiles)
            {
                p = (Profile)o;

                msub = new ToolStripMenuItem();
                msub.Text = p.Name;
                msub.Tag = p;

                tsmi_Profile.DropDownItems.Add(msub);

                msub.Click += new EventHandler(m_Click);
            }

            // This decides the final Profile visibility and overrides the twisted-pair check
            // above. Profile shows for any port except the PoE-only one, provided at least one
            // profile exists.
            if (SelectedPort.Port is Rensatix.Elements.PortPoeOnlyElement)
            {
                tsmi_Profile.Visible = false;
            }
            else
            {
                tsmi_Profile.Visible = (tsmi_Profile.DropDownItems.Count > 0);
            }

            foreach (Object o in tsmi_Profile.DropDownItems)
            {
                msub = (ToolStripMenuItem)o;
                p = (Profile)msub.Tag;

                // The profile the port already uses gets a check mark.
                msub.Checked = (SelectedPort.Port.Profile == p);
            }
        }

        void m_Click(object sender, EventArgs e)
        {

            Profile p = (sender as ToolStripMenuItem).Tag as Profile;

            // Clicking the checked profile clears it; clicking any other profile assigns it.
            if (SelectedPort.Port.Profile == p)
            {
                SelectedPort.Port.Profile = null;
            }
            else
            {
                SelectedPort.Port.Profile = p;
            }
        }

        private void tsmi_PoeRestart_Click(object sender, EventArgs e)
        {
            if (SelectedPort == null) return;
            if (!(SelectedPort.Port is Rensatix.Elements.PortTwistElement)) return;

            Rensatix.Elements.PortTwistElement pte = (Rensatix.Elements.PortTwistElement)SelectedPort.Port;
            Rensatix.Elements.SwitchElement swe = Switch;

            Rensatix.Devices.DeviceIxnerenSwitch dms;

            int index;

            index = swe.Ports.IndexOf(pte);

            // A port not found in Switch.Ports is sent to device port index 7.
            if (index == -1) index = 7;

            try
            {
                // The connection is opened for just this one write and then closed again.
                swe.MonitorConnectUser();

                // If MonitorDev is not a DeviceIxnerenSwitch, dms is null and the next access
                // throws into the catch branch.
                dms = swe.MonitorDev as Rensatix.Devices.DeviceIxnerenSwitch;

                dms.Ports[index].PoeControl.DoRestart = true;

                swe.MonitorDisconnect();
            }
            catch
            {
                // Disconnect runs on failure too, even if the connect step was the one that threw.
                swe.MonitorDisconnect();
                MessageBox.Show(ErrorStrings.Error);
                return;
            }

            MessageBox.Show(InfoStrings.PoeReboot);
        }

        private void tsmi_PoeStatus_Click(object sender, EventArgs e)
        {
            if (SelectedPort == null) return;
            if (!(SelectedPort.Port is Rensatix.Elements.PortTwistElement)) return;

            Rensatix.Elements.PortTwistElement pte = (Rensatix.Elements.PortTwistElement)SelectedPort.Port;
            Rensatix.Elements.SwitchElement swe = Switch;

            Rensatix.Devices.DeviceIxnerenSwitch dms;
            Rensatix.Forms.PortPoeForm ppf = new Forms.PortPoeForm();
            Rensatix.Devices.PortPoe2384Status status = new Rensatix.Devices.PortPoe2384Status();

            int index;

            index = swe.Ports.IndexOf(pte);

            // As in the PoE restart handler, a port not found maps to device index 7.
            if (index == -1) index = 7;

            try
            {
                swe.MonitorConnectUser();

                dms = swe.MonitorDev as Rensatix.Devices.DeviceIxnerenSwitch;

                // The status is copied into a local object before disconnecting. The dialog then
                // shows the copy, not the live device object.
                status.CopyFrom(dms.Ports[index].PoeStatus);

                swe.MonitorDisconnect();
            }
            catch
            {
                swe.MonitorDisconnect();
                MessageBox.Show(ErrorStrings.Error);
                return;
            }

            ppf.Poe = status;

            ppf.ShowDialog();
        }

        private void tsmi_Stats_Click(object sender, EventArgs e)
        {
            if (SelectedPort == null) return;

            Rensatix.Elements.PortElement pe = SelectedPort.Port;
            Rensatix.Elements.SwitchElement swe = Switch;

            int index;
            
            // The port's index in Switch.Ports is turned into a device port index. Indexes 7 and
            // above move up by one, so list index 7 reads device port 8 and lower indexes stay as
            // they are.
            index = swe.Ports.IndexOf(pe);

            if (index >= 7) ++index;

            Rensatix.Devices.DeviceIxnerenSwitch dms;
            Rensatix.Forms.PortStatsForm psf = new Forms.PortStatsForm();
            
            Rensatix.Devices.PortStats6097Status stats = new Rensatix.Devices.PortStats6097Status();

            // Counters start at zero. If the link is down, the dialog shows zeros and speed 0.
            stats.BroadcastIn = 0;
            stats.BroadcastOut = 0;
            stats.MulticastIn = 0;
            stats.MulticastOut = 0;
            stats.TotalIn = 0;
            stats.TotalOut = 0;
            stats.UnicastIn = 0;
            stats.UnicastOut = 0;

            int PortSpeed = 0;

            try
            {
                swe.MonitorConnectUser();

                dms = swe.MonitorDev as Rensatix.Devices.DeviceIxnerenSwitch;

                Rensatix.Devices.PortBaseStatus pbs = dms.Ports[index].Status;
                // A status that is not a PortBasicStatus makes this cast throw, which goes to the
                // catch branch.
                Rensatix.Devices.PortBasicStatus pbis = (Rensatix.Devices.PortBasicStatus)pbs;

                bool link = false;

                // Only twisted-pair and fiber statuses report a link; any other status leaves link
                // false.
                if (pbis is Rensatix.Devices.PortTwistStatus)
                {
                    link = (pbis as Rensatix.Devices.PortTwistStatus).Link;
                }
                else if (pbis is Rensatix.Devices.PortFiberStatus)
                {
                    link = (pbis as Rensatix.Devices.PortFiberStatus).Link;
                }

                if (link)
                {
                    stats.CopyFrom(dms.Ports[index].Stats);

                    if (pbis is Rensatix.Devices.PortStatus100Tx)
                    {
                        // Only the speed counts here, not the duplex: both Speed10Fdx and
                        // Speed10Hdx give 10.
                        switch ((pbis as Rensatix.Devices.PortStatus100Tx).Speed)
                        {
                            case Rensatix.Devices.PortSpeed100Tx.Speed100Fdx:
                                PortSpeed = 100;
                                break;
                            case Rensatix.Devices.PortSpeed100Tx.Speed100Hdx:
                                PortSpeed = 100;
                                break;
                            case Rensatix.Devices.PortSpeed100Tx.Speed10Fdx:
                                PortSpeed = 10;
                                break;
                            case Rensatix.Devices.PortSpeed100Tx.Speed10Hdx:
                                PortSpeed = 10;
                                break;

                        }
                    }
                    else if (pbis is Rensatix.Devices.PortStatus1000T)
                    {
                        switch ((pbis as Rensatix.Devices.PortStatus1000T).Speed)
                        {
                            case Rensatix.Devices.PortSpeed1000T.Speed1000Hdx:
                                PortSpeed = 1000;
                                break;
                            case Rensatix.Devices.PortSpeed1000T.Speed1000Fdx:
                                PortSpeed = 1000;
                                break;
                            case Rensatix.Devices.PortSpeed1000T.Speed100Fdx:
                                PortSpeed = 100;
                                break;
                            case Rensatix.Devices.PortSpeed1000T.Speed100Hdx:
                                PortSpeed = 100;
                                break;
                            case Rensatix.Devices.PortSpeed1000T.Speed10Fdx:
                                PortSpeed = 10;
                                break;
                            case Rensatix.Devices.PortSpeed1000T.Speed10Hdx:
                                PortSpeed = 10;
                                break;

                        }
                    }
                    else if (pbis is Rensatix.Devices.PortStatus100Fx)
                    {
                        // Fiber status types have fixed speeds: 100Fx gives 100 and 1000X gives
                        // 1000.
                        PortSpeed = 100;
                    }
                    else if (pbis is Rensatix.Devices.PortStatus1000X)
                    {
                        PortSpeed = 1000;
                    }
                }

                swe.MonitorDisconnect();

                
            }
            catch
            {
                swe.MonitorDisconnect();
                MessageBox.Show(ErrorStrings.Error);
                return;
            }

            psf.PortSpeed = PortSpeed;
            psf.Stats = stats;

            psf.ShowDialog();
        }
    }
}
