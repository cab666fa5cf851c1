/*
 * Device element named ADAM8 that builds its port list without the base ports: two Port100Fx ports
 * named P4 and P5, then an RS485 port.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;

	public class Adam200M8Element : IxnerenElement
	{
		public Adam200M8Element()
		{
			this.Name = "ADAM8";
		}

		public override bool CanRestart
		{
			get { return true; }
		}

		protected override void CreatePorts()
		{
			int q;

			for (q = 0; q < 2; q++)
			{
				PortFiberElement port = new Port100FxElement();
				// The first fiber port gets the Plus wavelength and the second gets Minus; the
				// names P4 and P5 come from q plus 4.
				port.SetWavelength((q == 0) ? PortFiberWavelength.Plus : PortFiberWavelength.Minus);
				port.Name = string.Format("P{0}", (q + 4));
				Ports.Add(port);
			}

			PortElement serial = new PortRs485Element();
			serial.Name = "RS485";
			Ports.Add(serial);
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.Device200MAdam8; }
		}
	}
}
