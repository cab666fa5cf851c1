/*
 * A RingIoElement with its own name and product that marks the first inherited port's status as
 * Ignore.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;
	using Rensatix.Resources;

	public class Lan485Element : RingIoElement
	{
		public Lan485Element()
		{
			// This name replaces the one set by the RingIoElement constructor, which runs first.
			this.Name = TextStrings.Lan485Element;

			this.Ports[0].Status = PortStatus.Ignore;
		}

		public override bool CanRestart
		{
			get { return true; }
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceLan485; }
		}
	}
}
