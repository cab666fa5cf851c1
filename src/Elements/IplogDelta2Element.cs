/*
 * Variant of IplogDelta1Element that only changes the display name and the product code it
 * reports.
 */
using Rensatix.Devices;

namespace Rensatix.Elements
{
	public class IplogDelta2Element : IplogDelta1Element
	{
		public IplogDelta2Element()
			: base()
		{
			Name = "IPLOG-DELTA-2";
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceIplogDelta2; }
		}
	}
}
