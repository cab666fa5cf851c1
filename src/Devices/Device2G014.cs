/*
 * Defines a five-port device on top of Device2G214. Ports 0–3 get CfgCreatorPort100Tx6097 creators
 * and port 4 a CfgCreatorPort1000T6097, all without rate limiting. PortRemap sends the five
 * logical ports to indices 0, 1, 2, 3 and 10.
 */
namespace Rensatix.Devices
{
	public class Device2G014: Device2G214
	{
		public Device2G014()
		: base()
		{
		}
		public Device2G014(int v)
		: base(v)
		{
		}
		public Device2G014(int v, string con)
		: base(v, con)
		{
		}
		public Device2G014(int v, Connection con)
		: base(v, con)
		{
		}
		
		public override int TotalPorts {
			get { return 5; }
		}
		
		
		protected override CfgCreatorPort NewPortCfgCreator(int idx)
		{
			CfgCreatorPort res = null;
			// An idx outside 0–4 matches no case and returns null.
			switch (idx) {
				case 0:
				case 1:
				case 2:
				case 3:
					res = new CfgCreatorPort100Tx6097(idx, this.PortRemap);
					res.HasRateLimit = false;
					break;
				case 4:
					res = new CfgCreatorPort1000T6097(idx, this.PortRemap);
					res.HasRateLimit = false;
					break;
			}
			return res;
		}
		
		
		
		protected override string[] PortNames {
			get {
				var names = new string[] {
					"P1",
					"P2",
					"P3",
					"P4",
					"P5",
				};
				return names;
			}
		}
		
		
		protected override int[] PortRemap {
			get {
				return new int[] {
					0,
					1,
					2,
					3,
					10,
				};
			}
		}
		
		
	}
}
