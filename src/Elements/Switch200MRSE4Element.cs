/*
 * Switch element mapped to the 200MRSE4 product identifier, with one 100FX port.
 */
using System.Linq.Expressions;

namespace Rensatix.Elements
{
	class Switch200MRSE4Element : SwitchEElement
	{
		public Switch200MRSE4Element() : base()
		{
		}
		public override Devices.ProductIxneren DeviceProduct { get { return Devices.ProductIxneren.Device200MRSE4; } }
			public override int TotalPort100Fx { get { return 1; } }
	}
}
