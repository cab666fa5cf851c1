/*
 * Switch2G214Element variant that drops the four 100Tx ports and keeps one 1000T and two 1000X
 * ports under its own product code.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;

	public class Switch2G210Element : Switch2G214Element
	{
		public Switch2G210Element() : base() { }

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device2G210; }
		}

		public override int TotalPort100Tx { get { return 0; } }
	}
}
