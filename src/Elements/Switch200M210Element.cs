/*
 * Reuses the 200M214 switch element but reports its own product identifier and zero 100TX ports.
 */
using System.Windows.Forms;
using Rensatix.Devices;

namespace Rensatix.Elements
{
	public class Switch200M210Element : Switch200M214Element
	{
		public Switch200M210Element() : base() { }

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device200M210; }
		}

		public override int TotalPort100Tx { get { return 0; } }
	}
}
