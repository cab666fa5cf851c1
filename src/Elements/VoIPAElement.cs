/*
 * Device element named VoIP-A whose ports are the base set plus a trailing RS485 port; it reports
 * restart support and its product.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;

	public class VoIPAElement : IxnerenElement
	{
		public VoIPAElement()
		{
			this.Name = "VoIP-A";
		}

		public override bool CanRestart
		{
			get { return true; }
		}

		protected override void CreatePorts()
		{
			base.CreatePorts();

			PortElement port = new PortRs485Element();
			port.Name = "RS485";
			Ports.Add(port);
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceVoIPA; }
		}
	}
}
