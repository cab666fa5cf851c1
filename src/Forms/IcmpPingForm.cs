/*
 * Pings the device in Device once per timer tick and adds each timestamped result to a list that
 * scrolls to the newest entry. The timer only starts sends. Replies arrive in ping_PingCompleted.
 * The busy flag is set before each send and cleared when it completes or fails, so at most one
 * request is ever outstanding. Loading the form starts pinging at once, and Start and Stop switch
 * the timer on and off. Closing the form stops the timer, cancels any pending send and disposes
 * the Ping.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Rensatix.Elements;
using Rensatix.Resources;

namespace Rensatix.Forms
{
    public partial class IcmpPingForm : IxnerenForm
    {
        private Ping ping = new Ping();
        /// <summary>
        /// While true, ticks are skipped, so a slow reply cannot pile up requests.
        /// </summary>
        private bool busy = false;

        public IcmpPingForm()
        {
            InitializeComponent();
            btn_Start.Text = TextStrings.Start;
            btn_Stop.Text = TextStrings.Stop;
            ping.PingCompleted += new PingCompletedEventHandler(ping_PingCompleted);
        }

        /// <summary>
        /// Must be set before the form loads, because Load reads its Name and IpAddress.
        /// </summary>
        public DeviceElement Device { get; set; }

        private void IcmpPingForm_Load(object sender, EventArgs e)
        {
            label1.Text = string.Format("{0} {1}", Device.Name, Device.IpAddress);
            this.Text = label1.Text;
            // Starts the timer without the user pressing Start.
            btn_Start_Click(sender, e);
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            timer1.Start();
            btn_Start.Enabled = false;
            btn_Stop.Enabled = true;
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            btn_Start.Enabled = true;
            btn_Stop.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (busy) return;
            busy = true;
            // an address goes as IPAddress: Mono's SendAsync(string) looks the address up in DNS first and throws without a name
            IPAddress ip;
            try
            {
                // Each send times out after 1000 ms, the same as the designer's tick interval.
                if (IPAddress.TryParse(Device.IpAddress, out ip))
                    ping.SendAsync(ip, 1000, null);
                else
                    ping.SendAsync(Device.IpAddress, 1000, null);
            }
            catch (Exception ex)
            {
                // A send that throws never completes, so busy is cleared here; otherwise every
                // later tick would be skipped.
                busy = false;
                string line = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                listBox1.Items.Add(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, line));
                listBox1.TopIndex = listBox1.Items.Count - 1;
            }
        }

        private void ping_PingCompleted(object sender, PingCompletedEventArgs e)
        {
            busy = false;
            // A reply can arrive after the form is closed. Its result is dropped, and so is a send
            // cancelled by FormClosed.
            if (IsDisposed || e.Cancelled) return;

            string line;
            if (e.Error != null)
            {
                line = e.Error.InnerException != null ? e.Error.InnerException.Message : e.Error.Message;
            }
            else if (e.Reply.Status == IPStatus.Success)
            {
                // When Options is null, the TTL is shown as 0.
                line = string.Format("{0}: bytes={1} time={2}ms TTL={3}", e.Reply.Address, e.Reply.Buffer.Length, e.Reply.RoundtripTime,
                    e.Reply.Options != null ? e.Reply.Options.Ttl : 0);
            }
            else
            {
                // A reply that is not a success, such as a timeout, is logged with its status
                // name.
                line = string.Format("{0}: {1}", Device.IpAddress, e.Reply.Status);
            }
            listBox1.Items.Add(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, line));
            listBox1.TopIndex = listBox1.Items.Count - 1;
        }

        private void IcmpPingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Stop();
            if (busy)   // Mono throws when no send is in progress
                ping.SendAsyncCancel();
            ping.Dispose();
        }
    }
}
