/*
 * Switch element for product Device2G104E4 that reports four 100Tx ports and one 1000X port.
 */
using Rensatix.Devices;
using Rensatix.Resources;

namespace Rensatix.Elements
{
	public class Switch2G104EW4Element : SwitchEElement
	{
		public Switch2G104EW4Element()
			: base()
		{
		}

		#region IDeviceIxneren Members
		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device2G104E4; }
		}
		#endregion

		public override int TotalPort100Tx
		{
			get
			{
				return 4;
			}
		}

		public override int TotalPort1000X
		{
			get
			{
				return 1;
			}
		}
	}
}
