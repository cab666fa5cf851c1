/*
 * Switch element that reports its product and its port counts: four 100Tx ports, one 1000T port
 * and two 100Fx ports.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;

	public class Switch200M214Element : SwitchElement
	{
		public Switch200M214Element()
		{

		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device200M214; }
		}

		public override int TotalPort100Tx
		{
			get { return 4; }
		}

		public override int TotalPort1000T
		{
			get { return 1; }
		}

		public override int TotalPort100Fx
		{
			get { return 2; }
		}


	}
}
