/*
 * Device element whose ports are the base set followed by one port named RS485; it reports restart
 * support and its product.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;
	using Rensatix.Resources;

	public class RingIoElement : IxnerenElement
	{
		public RingIoElement()
		{
			this.Name = TextStrings.RingIoElement;
		}

		public override bool CanRestart
		{
			get { return true; }
		}

		protected override void CreatePorts()
		{
			// The base ports are added first, so RS485 comes after them.
			base.CreatePorts();

			PortElement port = new PortRs485Element();
			port.Name = "RS485";
			Ports.Add(port);
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceRingIo; }
		}
	}
}
