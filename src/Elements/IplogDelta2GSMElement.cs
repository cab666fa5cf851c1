/*
 * Models the IPLOG-DELTA-2-GSM device: it can restart, maps to its product identifier, and adds
 * two RS485 ports.
 */
namespace Rensatix.Elements
{
	public class IplogDelta2GSMElement : IxnerenElement
	{
		public IplogDelta2GSMElement() : base() 
		{
			Name = "IPLOG-DELTA-2-GSM";
		}
		
		public override bool CanRestart {get {return true;}}
		
		protected override void CreatePorts()
		{
			// The base ports come first, so both RS485 ports follow them in Ports.
			base.CreatePorts();
			PortElement p = new PortRs485Element();
			p.Name = "RS485/1";
			this.Ports.Add(p);
			PortElement p2 = new PortRs485Element();
			p2.Name = "RS485/2";
			this.Ports.Add(p2);
		}
		
		public override Rensatix.Devices.ProductIxneren DeviceProduct  
		{get {return Devices.ProductIxneren.DeviceIplogDelta2GSM;}}
	}
}
