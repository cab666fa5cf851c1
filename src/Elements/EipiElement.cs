/*
 * Device element that reports it can be restarted and appends an RS485 port to the ports its base
 * creates.
 */
namespace Rensatix.Elements
{
	using Rensatix.Devices;
	using Rensatix.Resources;

	public class EipiElement : IxnerenElement
	{
		public EipiElement()
		{
			this.Name = TextStrings.DeviceEipiElement;
		}

		public override bool CanRestart
		{
			get { return true; }
		}

		protected override void CreatePorts()
		{
			base.CreatePorts();

			// Added after base.CreatePorts, so it comes last in Ports.
			PortElement port = new PortRs485Element();
			port.Name = "RS485";
			Ports.Add(port);
		}

		public override ProductIxneren DeviceProduct
		{
			get { return ProductIxneren.DeviceEipi; }
		}
	}
}
