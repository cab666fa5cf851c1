/*
 * Describes the IPLOG-DELTA-1 device element. It reports that it can be restarted, identifies its
 * product, and adds one RS485 port to the ports the base class creates.
 */
using System.Windows.Forms;
using Rensatix.Controls;
using Rensatix.Devices;
using Rensatix.Forms;
using Rensatix.Resources;
using Rensatix.Settings;

namespace Rensatix.Elements
{
	public class IplogDelta1Element : IxnerenElement
	{
		public IplogDelta1Element()
			: base()
		{
			Name = "IPLOG-DELTA-1";
		}

		#region Restart
		public override bool CanRestart
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region Порты
		protected override void CreatePorts()
		{
			// The base ports are created first, so the RS485 port is appended after them in Ports.
			base.CreatePorts();

            PortElement po = new PortRs485Element();
			po.Name = "RS485";
			Ports.Add(po);
		}
		#endregion

		#region IDeviceIxneren Members
		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceIplogDelta1; }
		}
		#endregion
	}
}
