/*
 * Lists the COM ports that UsbIxnerenConnection.GetComPorts reports and keeps that list current
 * through Windows device-change messages. Changing the selection runs the Info query, which reads
 * product, serial and description from the device and sets EnableConnect. Config and Status need
 * EnableConnect, then reconnect, log in by a method chosen from the device's SNMP version, require
 * Master level, and open a modal form. UsbReset sends a reset over the same kind of connection.
 * Project, received through IProject, is passed on to the forms that are opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Resources;
using Rensatix.Settings;
using Rensatix.Devices;
using Rensatix.Interfaces;

namespace Rensatix.Forms
{
	public partial class FindUsbIxnerenDevicesForm : IxnerenForm, IProject
	{
		/// <summary>
		/// These are Windows message and wParam values; WndProc refreshes the port list when both
		/// match.
		/// </summary>
		private const int WM_DEVICECHANGE = 0x0219;
		private const int DBT_DEVNODES_CHANGED = 0x0007;

		/// <summary>
		/// Set true only after a successful Info read, and cleared when a read fails or the
		/// selection is lost. Config, Status and UsbReset refuse to run while it is false.
		/// </summary>
		bool EnableConnect = false;

		public FindUsbIxnerenDevicesForm()
		{
			InitializeComponent();
		}

		private void FindUsbIxnerenDevicesForm_Load(object sender, EventArgs e)
		{
			FindComPorts();
		}

		private void btn_RefreshCom_Click(object sender, EventArgs e)
		{
			FindComPorts();
		}

		/// <summary>
		/// The message is always passed to base afterwards, so normal window handling goes on after
		/// the refresh.
		/// </summary>
		protected override void WndProc(ref Message msg)
		{
			switch (msg.Msg)
			{
				case WM_DEVICECHANGE:
					switch (msg.WParam.ToInt32())
					{
						case DBT_DEVNODES_CHANGED:
							FindComPorts();
							break;
					}
					break;

				default: break;
			}

			base.WndProc(ref msg);
		}

		/// <summary>
		/// Adds new ports first, then removes ports that have gone, then selects the last item. A
		/// change of selection raises lb_Usb_SelectedIndexChanged, which queries the device.
		/// </summary>
		private void FindComPorts()
		{
			var ports = UsbIxnerenConnection.GetComPorts().ToArray();

			foreach (string item in ports)
			{
				string comm = item;
				if (!lb_Usb.Items.Contains(comm))
				{
					lb_Usb.Items.Add(comm);
				}
			}

			// Removals are gathered first because removing from Items during the foreach over it
			// would throw.
			List<string> remove = new List<string>();
			foreach (object obj in lb_Usb.Items)
			{
				string comm = (string)obj;
				if (!ports.Contains(comm))
				{
					remove.Add(comm);
				}
			}
			foreach (var p in remove)
			{
				string comm = p;
				lb_Usb.Items.Remove(comm);
			}

			if (lb_Usb.Items.Count > 0)
			{
				lb_Usb.SelectedIndex = lb_Usb.Items.Count - 1; // Select last (new) port
			}

			// The Info button is shown only when there are two or more ports. With one port, its
			// selection already triggers the query.
			if (lb_Usb.Items.Count > 1)
			{
				btn_Info.Visible = true;
			}
			else
			{
				btn_Info.Visible = false;
			}
		}

		/// <summary>
		/// Returns null when nothing is selected.
		/// </summary>
		private string PortName
		{
			get
			{
				return (string)lb_Usb.SelectedItem;
			}
		}

		/// <summary>
		/// Opens a fresh connection, reads the Basic config, fills the boxes and disconnects. On
		/// any exception it resets the fields to "?" and clears EnableConnect.
		/// </summary>
		private void btn_Info_Click(object sender, EventArgs e)
		{
			DeviceIxneren dev = null;

			try
			{
				string PortName = this.PortName;
				if (PortName == null)
				{
					MessageBox.Show(TextStrings.SelectPort);
					return;
				}

				dev = new DeviceIxneren(0, PortName);
				dev.Connect();
				BasicIxnerenConfig bmc = dev.Basic;

				tb_Product.Text = bmc.Product.GetEnumString();
				tb_Serial.Text = bmc.Serial;
				tb_Description.Text = bmc.Description;

				int version = bmc.Version;
				dev.Disconnect();

				// For example, version 19 on a product without "VoIP-A" leaves UsbReset disabled
				// and Config enabled. Any product containing "VoIP-A" enables UsbReset and
				// disables Config.
				btn_UsbReset.Enabled = ((version >= 20) || tb_Product.Text.Contains("VoIP-A"));
				btn_Config.Enabled = !tb_Product.Text.Contains("VoIP-A");

				EnableConnect = true;
			}
			catch
			{
				// dev may still be null here if the constructor threw, so the inner catch swallows
				// any error from Disconnect.
				try
				{
					dev.Disconnect();
				}
				catch
				{}

				btn_UsbReset.Enabled = false;
				EnableConnect = false;
				tb_Product.Text = "?";
				tb_Serial.Text = "?";
				tb_Description.Text = "?";
			}
		}

		/// <summary>
		/// Cancelling a login dialog throws a plain Exception, which is reported as a DeviceConfig
		/// error. A completed login below Master level is reported as a bad password.
		/// </summary>
		private void btn_Config_Click(object sender, EventArgs e)
		{
			string PortName = this.PortName;
			if (!EnableConnect)
			{
				MessageBox.Show(TextStrings.ReadInformation);
				return;
			}
			if (PortName == null)
			{
				MessageBox.Show(TextStrings.SelectPort);
				return;
			}

			var dev = new DeviceIxneren(0, PortName);

			try
			{
				dev.Connect();
				// dev is replaced by the object GetDevice returns, so later Login, Logout and
				// Disconnect calls act on that object.
				dev = (DeviceIxneren)dev.GetDevice();

				// Versions 2 and 3 use SNMP community or user credentials; every other value falls
				// to the password prompt.
				switch ((dev.Con as UsbIxnerenConnection).GetSnmpVersion())
				{
					case 0:
					case 1:
					default:
					    {
					        var f = new EnterPasswordForm();
					        if (f.ShowDialog() != DialogResult.OK)
					            throw new Exception();
					        dev.Login(LoginLevelIxnerenDevice.Master, f.Password);
					        break;
					    }

					case 2:
						{
							var f = new EnterSnmp2Form();
							if (f.ShowDialog() != DialogResult.OK)
								throw new Exception();
							dev.LoginSnmpV2cUSB(f.Community);
							break;
						}
					case 3:
						{
							var f = new EnterSnmp3Form();
							if (f.ShowDialog() != DialogResult.OK)
								throw new Exception();
							dev.LoginSnmpV3USB(f.Username, f.Auth, f.Priv);
							break;
						}
				}
				if (dev.Level != LoginLevelIxnerenDevice.Master)
					throw new BadPasswordException();

				var f1 = new DeviceConfigForm();
				f1.IsUsbConfig = true;
				f1.Project = this.Project;
				f1.Dev = dev;
				f1.ShowDialog();

				dev.Logout();
				dev.Disconnect();
			}
			catch (Exception ex)
			{
				// Disconnects whichever object dev holds at the time of the failure.
				dev.Disconnect();

				if (ex is BadPasswordException)
				{
					MessageBox.Show(ErrorStrings.BadPassword);
				}
				else
				{
					MessageBox.Show(ErrorStrings.DeviceConfig);
				}
			}
		}

		#region IProject Members

		private Project _Project;
		public Project Project
		{
			get
			{
				return _Project;
			}
			set
			{
				_Project = value;
			}
		}

		#endregion

		/// <summary>
		/// Follows the same connect and login steps as btn_Config_Click but opens DeviceStatusForm.
		/// This button is not disabled for "VoIP-A" products.
		/// </summary>
		private void btn_Status_Click(object sender, EventArgs e)
		{
			string PortName = this.PortName;
			if (!EnableConnect)
			{
				MessageBox.Show(TextStrings.ReadInformation);
				return;
			}
			if (PortName == null)
			{
				MessageBox.Show(TextStrings.SelectPort);
				return;
			}

			var dev = new DeviceIxneren(0, PortName);

			try
			{
				dev.Connect();
				dev = (DeviceIxneren)dev.GetDevice();

                switch ((dev.Con as UsbIxnerenConnection).GetSnmpVersion())
				{
					case 0:
					case 1:
					default:
					    {
					        var f = new EnterPasswordForm();
					        if (f.ShowDialog() != DialogResult.OK)
					            throw new Exception();
					        dev.Login(LoginLevelIxnerenDevice.Master, f.Password);
					        break;
					    }

					case 2:
						{
							var f = new EnterSnmp2Form();
							if (f.ShowDialog() != DialogResult.OK)
								throw new Exception();
							dev.LoginSnmpV2cUSB(f.Community);
							break;
						}
					case 3:
						{
							var f = new EnterSnmp3Form();
							if (f.ShowDialog() != DialogResult.OK)
								throw new Exception();
							dev.LoginSnmpV3USB(f.Username, f.Auth, f.Priv);
							break;
						}
				}
				if (dev.Level != LoginLevelIxnerenDevice.Master)
					throw new BadPasswordException();

				var f1 = new DeviceStatusForm();
				f1.Project = this.Project;
				f1.Dev = dev;
				f1.ShowDialog();

				dev.Logout();
				dev.Disconnect();
			}
			catch (Exception ex)
			{
				dev.Disconnect();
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

		/// <summary>
		/// A failed connection is disconnected and reported. After the reset, the connection is
		/// disposed rather than disconnected.
		/// </summary>
		private void btn_UsbReset_Click(object sender, EventArgs e)
		{
			// Message
			if (MessageBox.Show(TextStrings.DoUsbReset, "", MessageBoxButtons.YesNo) != DialogResult.Yes)
				return;

			string PortName = this.PortName;
			if ((PortName == null) || !EnableConnect)
			{
				MessageBox.Show(TextStrings.SelectPort);
				return;
			}

			var con = new DeviceIxneren(0, PortName);

			try
			{
				con.Connect();
				con = (DeviceIxneren)con.GetDevice();
			}
			catch
			{
				con.Disconnect();
				MessageBox.Show(ErrorStrings.UsbReset);
				return;
			}

			// The read timeout is shortened before UsbReset is sent.
			try
			{
				(con.Con as UsbIxnerenConnection).SetReadTimeout(500);
				con.UsbReset();
				(con.Con as UsbIxnerenConnection).Dispose();
			}
			catch
			{
				MessageBox.Show(ErrorStrings.UsbReset);
				return;
			}

			MessageBox.Show(InfoStrings.UsbReset);
		}

        /// <summary>
        /// A lost selection clears the device fields and EnableConnect. Any other change re-reads
        /// the device through btn_Info_Click.
        /// </summary>
        private void lb_Usb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_Usb.SelectedIndex < 0)
            {
                btn_UsbReset.Enabled = false;
                EnableConnect = false;
                tb_Product.Text = "?";
                tb_Serial.Text = "?";
                tb_Description.Text = "?";
            }
            else
                btn_Info_Click(sender, e);
        }
	}
}
