/*
 * E-series switch with the same port counts as Switch2G104EW5Element, four 100Tx and one 1000X,
 * differing only in product code.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
	public class Switch2G104EW5PoeElement : SwitchEElement
	{
		public Switch2G104EW5PoeElement()
			: base()
		{
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device2G104E5Plus; }
		}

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
