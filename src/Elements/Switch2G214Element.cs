/*
 * Switch that reports four 100Tx, one 1000T and two 1000X ports under its own product code;
 * Switch2G210Element derives from it.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;

	public class Switch2G214Element : SwitchElement
	{
		public Switch2G214Element()
		{

		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device2G214; }
		}

		public override int TotalPort100Tx
		{
			get { return 4; }
		}

		public override int TotalPort1000T
		{
			get { return 1; }
		}

		public override int TotalPort1000X
		{
			get { return 2; }
		}


	}
}
