/*
 * Shows a switch element as a panel of port controls, laid out by switch model, along with the
 * switch's IP address, and gives each port a context menu. ElementUpdated rebuilds every port
 * control from Switch.Ports whenever the element changes and attaches the shared cms_Port menu to
 * each one. Opening that menu stores the clicked control in SelectedPort, which the profile, PoE
 * restart, PoE status and statistics handlers then read. Each device action connects through the
 * switch's monitor, reads or writes the device port at the same index the element has in
 * Switch.Ports, and disconnects before any dialog appears. Hovering over a menu item sends the
 * item's Name to the help system.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Rensatix.Elements;
using Rensatix.Help;
using Rensatix.Forms;
using Rensatix.Profiles;
using Rensatix.Resources;
using Rensatix.Devices;

namespace Rensatix.Panels
{
    public class SwitchPanel : PanelControl
    {
        private System.Windows.Forms.Label lbl_Ip;
        private System.Windows.Forms.ContextMenuStrip cms_Port;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Profile;
        private System.Windows.Forms.ToolStripMenuItem tsmi_PoeRestart;
        private ToolStripMenuItem tsmi_PoeStatus;
        private ToolStripMenuItem tsmi_Stats;
        private IContainer components = null;

        /// <summary>
        /// Port controls currently on the panel. ElementUpdated removes them from Controls and
        /// clears this list before it builds new ones, so the list and the panel stay in step.
        /// </summary>
        List<PortControl> Ports = new List<PortControl>();
        /// <summary>
        /// Set in cms_Port_Opening to the control the menu opened over. The click handlers act on
        /// this port, and it keeps its value after the menu closes.
        /// </summary>
        PortControl SelectedPort = null;

        public SwitchPanel()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the four menu items being hooked
            // here.
            InstallHelpOnMenu(cms_Port.Items);
        }

        /// <summary>
        /// Attaches itm_MouseHover to each item and recurses into drop-down items, so nested
        /// entries also report hover. It only sees items that exist when it is called, so the
        /// profile entries built later in cms_Port_Opening are not hooked.
        /// </summary>
        void InstallHelpOnMenu(ToolStripItemCollection col)
        {
            foreach (ToolStripItem itm in col)
            {
                itm.MouseHover += itm_MouseHover;
                if (itm is ToolStripDropDownItem)
                {
                    InstallHelpOnMenu((itm as ToolStripDropDownItem).DropDownItems);
                }
            }
        }

        /// <summary>
        /// Mirror of InstallHelpOnMenu: detaches the same handler while walking the same recursive
        /// item tree.
        /// </summary>
        void UninstallHelpOnMenu(ToolStripItemCollection col)
        {
            foreach (ToolStripItem itm in col)
            {
                itm.MouseHover -= itm_MouseHover;
                if (itm is ToolStripDropDownItem)
                {
                    UninstallHelpOnMenu((itm as ToolStripDropDownItem).DropDownItems);
                }
            }
        }

        void itm_MouseHover(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            { 
                // The item's designer Name, such as tsmi_PoeRestart, is the key sent to help, so
                // renaming an item changes the request it makes.
                MenuHoverReq mhr = new MenuHoverReq((sender as ToolStripItem).Name);
                Project.CallHelpRequest(mhr);
            }
        }
                
        /// <summary>
        /// The designer container owns cms_Port, so disposing it releases the menu before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                
        /// <summary>
        /// Designer layout. The order of items in AddRange sets the menu order, and ElementUpdated
        /// replaces lbl_Ip's placeholder text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lbl_Ip = new System.Windows.Forms.Label();
            this.cms_Port = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_Profile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_PoeRestart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_PoeStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Stats = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Port.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_Ip
            // 
            this.lbl_Ip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_Ip.Location = new System.Drawing.Point(3, 345);
            this.lbl_Ip.Name = "lbl_Ip";
            this.lbl_Ip.Size = new System.Drawing.Size(168, 22);
            this.lbl_Ip.TabIndex = 0;
            this.lbl_Ip.Text = "127.0.0.1";
            this.lbl_Ip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cms_Port
            // 
            this.cms_Port.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Profile,
            this.tsmi_PoeRestart,
            this.tsmi_PoeStatus,
            this.tsmi_Stats});
            this.cms_Port.Name = "cms_Port";
            this.cms_Port.Size = new System.Drawing.Size(153, 114);
            this.cms_Port.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Port_Opening);
            // 
            // tsmi_Profile
            // 
            this.tsmi_Profile.Name = "tsmi_Profile";
            this.tsmi_Profile.Size = new System.Drawing.Size(152, 22);
            this.tsmi_Profile.Text = Resources.MenuStrings.Profiles;
            // 
            // tsmi_PoeRestart
            // 
            this.tsmi_PoeRestart.Name = "tsmi_PoeRestart";
            this.tsmi_PoeRestart.Size = new System.Drawing.Size(152, 22);
            this.tsmi_PoeRestart.Text = Resources.MenuStrings.PoeReset;
            this.tsmi_PoeRestart.Click += new System.EventHandler(this.tsmi_PoeRestart_Click);
            // 
            // tsmi_PoeStatus
            // 
            this.tsmi_PoeStatus.Name = "tsmi_PoeStatus";
            this.tsmi_PoeStatus.Size = new System.Drawing.Size(152, 22);
            this.tsmi_PoeStatus.Text = Resources.MenuStrings.PoeStatus;
            this.tsmi_PoeStatus.Click += new System.EventHandler(this.tsmi_PoeStatus_Click);
            // 
            // tsmi_Stats
            // 
            this.tsmi_Stats.Name = "tsmi_Stats";
            this.tsmi_Stats.Size = new System.Drawing.Size(152, 22);
            this.tsmi_Stats.Text = Resources.MenuStrings.PortStatistics;
            this.tsmi_Stats.Click += new System.EventHandler(this.tsmi_Stats_Click);
            // 
            // SwitchPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbl_Ip);
            this.Name = "SwitchPanel";
            this.Load += new System.EventHandler(this.SwitchPanel_Load);
            this.cms_Port.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void SwitchPanel_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Casts Element. A null Element yields null, but an element of any other type makes the
        /// cast throw.
        /// </summary>
        protected SwitchElement Switch { get { return (SwitchElement)Element; } }

        /// <summary>
        /// Rebuilds the panel from scratch. Old port controls are removed first, then a layout
        /// chosen by switch model places new ones, and only at the end are they given the menu and
        /// added to Controls. All positions come from the panel's Size at the time of the call.
        /// </summary>
        protected override void ElementUpdated()
        {
            base.ElementUpdated();
            PortControl pc;
            int startX;
            int startY;
            int maxHeight;
            int temp;

            foreach (PortControl p in Ports)
            {
                pc = p;
                this.Controls.Remove(pc);
            }
            Ports.Clear();

            // Returns after clearing, so with no switch the panel shows no ports and lbl_Ip keeps
            // its previous text.
            if (Switch == null) return;
            
                // Twisted-pair ports fill two columns. With step s = control height + 5 and start
                // Y0 = Height-150, ports 1-4 go upward on the right at Y0, Y0-s, Y0-2s and Y0-3s.
                // Port 5 resets X to 50 and adds s back, so it lands at Y0-3s beside port 4; ports
                // 6 onward then go downward at Y0-2s, Y0-s, Y0 and so on.
                if (Switch is Switch2G018EElement)
                {
                    startX = this.Size.Width - 50;
                    startY = this.Size.Height - 150;
                    maxHeight = 0;
                    temp = 0;
                    foreach (PortTwistElement p in Switch.Ports.OfType<PortTwistElement>())
                    {
                        PortElement pe = p as PortElement;
                        temp++;
                        if (temp == 5)
                        {
                            startX = 50;
                            startY += maxHeight;
                        }
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        // The step to the next port is this control's own height plus 5 pixels,
                        // not a maximum taken over all ports.
                        maxHeight = pc.Height + 5;
                        if (temp < 5)
                        {
                            startY -= maxHeight;
                        }
                        else
                        { 
                            startY += maxHeight; 
                        }
                    }                


                }
                else if (Switch is Switch2G2710FElement)
                {
                    // Fiber ports go down the left column from (10,10) in the small model. The
                    // 1000T ports continue below them because startY is not reset between the two
                    // loops.
                    startX = 10;
                    startY = 10;
                    maxHeight = 0;
                    foreach (PortFiberElement p in Switch.Ports.OfType<PortFiberElement>())
                        
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Model = PortModel.DeviceSmall;
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY += maxHeight;
                    }
                    foreach (Port1000TElement p in Switch.Ports.OfType<Port1000TElement>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY += maxHeight;
                    }
                    // RS485 ports start a separate right-hand column at Height-150 and stack
                    // upward.
                    startX = this.Size.Width - 50;
                    startY = this.Size.Height - 150;
                    maxHeight = 0;
                    foreach (PortRs485Element p in Switch.Ports.OfType<PortRs485Element>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        // RS485 ports are shown but disabled.
                        pc.Enabled = false;
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }
                }
                else if (Switch is Switch2G230EElement)
                {
                    // The left column starts at Height-90 and grows upward: 1000T ports first,
                    // then fiber ports continue above them.
                    startX = 10;
                    startY = this.Size.Height - 90;
                    maxHeight = 0;
                    foreach (Port1000TElement p in Switch.Ports.OfType<Port1000TElement>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }
                    foreach (PortFiberElement p in Switch.Ports.OfType<PortFiberElement>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }
                    startX = this.Size.Width - 50;
                    // This RS485 column starts at a fixed Y of 125 rather than one derived from
                    // the panel size, and it grows upward from there.
                    startY = 125;
                    maxHeight = 0;
                    foreach (PortRs485Element p in Switch.Ports.OfType<PortRs485Element>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        pc.Enabled = false;
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }
                }
                else
                {
                    // In the default layout, 100Tx ports go up the right column from Height-90.
                    startX = this.Size.Width - 50;
                    startY = this.Size.Height - 90;
                    maxHeight = 0;
                    foreach (Port100TxElement p in Switch.Ports.OfType<Port100TxElement>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }

                    startX = 10;
                    // 1000T ports and then fiber ports go upward from the vertical middle of the
                    // left column.
                    startY = this.Size.Height/2;
                    maxHeight = 0;
                    foreach (Port1000TElement p in Switch.Ports.OfType<Port1000TElement>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }
                    foreach (PortFiberElement p in Switch.Ports.OfType<PortFiberElement>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }
                    // RS485 ports also use X 10, starting at Height-90 and going upward, so they
                    // sit lower in the same column as the 1000T and fiber ports.
                    startX = 10;
                    startY = this.Size.Height - 90;
                    maxHeight = 0;
                    foreach (PortRs485Element p in Switch.Ports.OfType<PortRs485Element>())
                    {
                        PortElement pe = p as PortElement;
                        pc = PortControl.CreateFromElement(pe);
                        pc.Location = new Point(startX, startY);
                        pc.Enabled = false;
                        Ports.Add(pc);
                        maxHeight = pc.Height + 5;
                        startY -= maxHeight;
                    }                
                    
            }
            // Every control shares the single cms_Port menu, and its Opening handler tells them
            // apart through SourceControl.
            foreach (PortControl p in Ports)
            {
                pc = p;
                pc.ContextMenuStrip = cms_Port;
                this.Controls.Add(pc);
            }

            lbl_Ip.Text = Switch.IpAddress;
        }

        /// <summary>
        /// Rebuilds the menu for the clicked port each time it opens. Opening over anything other
        /// than a PortControl cancels the menu and leaves SelectedPort unchanged.
        /// </summary>
        private void cms_Port_Opening(object sender, CancelEventArgs e)
        {
            if (!(cms_Port.SourceControl is PortControl))
            { e.Cancel = true; return; }
            SelectedPort = (PortControl)cms_Port.SourceControl;

            // Every item is hidden first, and each is shown again only if its rule below holds.
            tsmi_PoeRestart.Visible = false;
            tsmi_PoeStatus.Visible = false;
            tsmi_Stats.Visible = false;
            tsmi_Profile.Visible = false;

            // Profiles apply only to twisted-pair ports, and the PoE restart and status items
            // appear only when that port also has PoE.
            if (SelectedPort.Port is PortTwistElement)
            {
                tsmi_Profile.Visible = true;
                PortTwistElement port = (PortTwistElement)SelectedPort.Port;
                if (port.Poe)
                {
                    tsmi_PoeRestart.Visible = true;
                    tsmi_PoeStatus.Visible = true;
                }
            }
            // Whether statistics are offered depends on the switch type, not the port type.
            if (Switch is SwitchEElement)
            {
                tsmi_Stats.Visible = true;
            }

            // The profile submenu is regenerated from Project.Profiles on every opening. Each
            // entry's Tag holds its Profile for m_Click to read.
            tsmi_Profile.DropDownItems.Clear();
            Profile pr;
            ToolStripMenuItem tsmi;
            foreach (object o in Project.Profiles)
            {
                pr = (Profile)o;
                tsmi = new ToolStripMenuItem();
                tsmi.Text = pr.Name;
                tsmi.Tag = pr;
                tsmi_Profile.DropDownItems.Add(tsmi);
                tsmi.Click += new EventHandler(m_Click);
            }
            // This overrides the visibility set above: the submenu shows whenever at least one
            // profile exists, for any port type, and hides when there are none.
            tsmi_Profile.Visible = tsmi_Profile.DropDownItems.Count > 0;
            // Checks each entry whose Profile equals, by ==, the port's current profile.
            foreach (object o in tsmi_Profile.DropDownItems)
            {
                tsmi = (ToolStripMenuItem)o;
                pr = (Profile)tsmi.Tag;
                tsmi.Checked = (SelectedPort.Port.Profile == pr);
            }
        }

        /// <summary>
        /// Toggles the profile. Choosing the profile already on the port clears it to null, and any
        /// other entry replaces it.
        /// </summary>
        private void m_Click(object sender, EventArgs e)
        {
            Profile pr = (sender as ToolStripMenuItem).Tag as Profile;
            if (SelectedPort.Port.Profile == pr)
            {
                SelectedPort.Port.Profile = null;
            } else {
                SelectedPort.Port.Profile = pr; 
            }
        }

        /// <summary>
        /// Sets the PoE restart flag on the live device port. The device port is found by the
        /// element's position in Switch.Ports, so both lists must be in the same order.
        /// </summary>
        private void tsmi_PoeRestart_Click(object sender, EventArgs e)
        {
            if (SelectedPort == null) return;
            if (!(SelectedPort.Port is PortTwistElement)) return;
            PortTwistElement port = (PortTwistElement)SelectedPort.Port;
            SwitchElement sw = Switch;
            int idx = sw.Ports.IndexOf(port);
            // Any failure, including a monitor device that is not a DeviceIxnerenSwitch (the as
            // cast then gives null), goes to the catch. The catch disconnects and shows an error
            // instead of the reboot message.
            try
            {
                sw.MonitorConnectUser();
                ((sw.MonitorDev as DeviceIxnerenSwitch).Ports[idx]).PoeControl.DoRestart = true;
                sw.MonitorDisconnect();
            }
            catch
            {
                sw.MonitorDisconnect();
                MessageBox.Show(ErrorStrings.Error);
                return;
            }
            MessageBox.Show(InfoStrings.PoeReboot);
        }

        /// <summary>
        /// Reads the PoE status while connected and copies it into a local object. The dialog
        /// therefore opens only after disconnecting and shows that snapshot.
        /// </summary>
        private void tsmi_PoeStatus_Click(object sender, EventArgs e)
        {
            if (SelectedPort == null) return;
            if (!(SelectedPort.Port is PortTwistElement)) return;
            PortTwistElement port = (PortTwistElement)SelectedPort.Port;
            SwitchElement sw = Switch;
            int idx = sw.Ports.IndexOf(port);
            
            PortPoeForm form = new PortPoeForm();
            PortPoe2384Status status = new PortPoe2384Status();
            try
            {
                sw.MonitorConnectUser();
                status.CopyFrom(((sw.MonitorDev as DeviceIxnerenSwitch).Ports[idx]).PoeStatus);
                sw.MonitorDisconnect();
            }
            catch
            {
                sw.MonitorDisconnect();
                MessageBox.Show(ErrorStrings.Error);
                return;
            }
            form.Poe = status;
            form.ShowDialog();
        }

        /// <summary>
        /// Reads the selected port's traffic counters and link speed from the device, then shows
        /// them in a modal form.
        /// </summary>
        private void tsmi_Stats_Click(object sender, EventArgs e)
        {
            if (SelectedPort == null) return;
            PortElement port = SelectedPort.Port;
            SwitchElement sw = Switch;
            int idx = sw.Ports.IndexOf(port);

            PortStatsForm form = new PortStatsForm();
            PortStats6097Status status = new PortStats6097Status();
            // Counters start at zero so that a port without link, where nothing is copied, shows
            // zeros.
            status.BroadcastIn = 0;
            status.BroadcastOut = 0;
            status.MulticastIn = 0;
            status.MulticastOut = 0;
            status.TotalIn = 0;
            status.TotalOut = 0;
            status.UnicastIn = 0;
            status.UnicastOut = 0;

            // Stays 0 when there is no link or when the status type is not one of the four handled
            // below.
            int speed = 0;
            try
            {
                sw.MonitorConnectUser();
                var port_st = ((sw.MonitorDev as DeviceIxnerenSwitch).Ports[idx]).Status;
                // This cast throws if the status is not a PortBasicStatus, and the catch then
                // reports an error.
                var port_basic_st = (PortBasicStatus)port_st;
                bool link = false;
                // Link is read only from twisted-pair or fiber status; any other status leaves
                // link false.
                if (port_basic_st is PortTwistStatus)
                {
                    link = (port_basic_st as PortTwistStatus).Link;
                }
                else if (port_basic_st is PortFiberStatus)
                {
                    link = (port_basic_st as PortFiberStatus).Link;
                }
                if (link)
                {
                    status.CopyFrom(((sw.MonitorDev as DeviceIxnerenSwitch).Ports[idx]).Stats);
                    if (port_basic_st is PortStatus100Tx)
                    {
                        // Maps the speed to Mbps regardless of duplex, so Speed10Hdx and
                        // Speed10Fdx both give 10.
                        switch ((port_basic_st as PortStatus100Tx).Speed)
                        {
                            case PortSpeed100Tx.Speed100Fdx: speed = 100; break;
                            case PortSpeed100Tx.Speed100Hdx: speed = 100; break;
                            case PortSpeed100Tx.Speed10Fdx: speed = 10; break;
                            case PortSpeed100Tx.Speed10Hdx: speed = 10; break;
                        }
                    }
                    else if (port_basic_st is PortStatus1000T)
                    {
                        switch ((port_basic_st as PortStatus1000T).Speed)
                        {
                            case PortSpeed1000T.Speed1000Hdx: speed = 1000; break;
                            case PortSpeed1000T.Speed1000Fdx: speed = 1000; break;
                            case PortSpeed1000T.Speed100Fdx: speed = 100; break;
                            case PortSpeed1000T.Speed100Hdx: speed = 100; break;
                            case PortSpeed1000T.Speed10Fdx: speed = 10; break;
                            case PortSpeed1000T.Speed10Hdx: speed = 10; break;
                        }
                    }
                    else if (port_basic_st is PortStatus100Fx)
                    {
                        // Fiber types have fixed speeds: 100Fx gives 100 and 1000X gives 1000.
                        speed = 100;
                    }
                    else if (port_basic_st is PortStatus1000X)
                    {
                        speed = 1000;
                    }
                               
                    
                }
                sw.MonitorDisconnect();
            }
            catch
            {
                sw.MonitorDisconnect();
                MessageBox.Show(ErrorStrings.Error);
                return;
            }
            form.PortSpeed = speed;
            form.Stats = status;
            form.ShowDialog();
        }

    }
}
