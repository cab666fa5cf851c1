/*
 * Variant of Adam200M8Element that inherits all its behaviour except the name ADAM2 and the
 * product code.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;

	public class Adam200M2Element : Adam200M8Element
	{
		public Adam200M2Element()
		{
			this.Name = "ADAM2";
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device200MAdam2; }
		}
	}
}
