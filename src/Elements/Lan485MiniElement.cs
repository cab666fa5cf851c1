/*
 * Variant of Lan485Element that only sets a translated name and reports its own product code.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;
	using Rensatix.Resources;

	public class Lan485MiniElement : Lan485Element
	{
		public Lan485MiniElement()
		{
			this.Name = TextStrings.Lan485MiniElement;
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceLan485Mini; }
		}
	}
}
