/*
 * Three-port variant of Device200M214. Port index 0 gets a 1000T creator with rate limiting turned
 * off, and ports 1 and 2 get 100Fx creators, all sharing the PortRemap table.
 */
using Rensatix.Devices;

namespace Rensatix.Devices
{
	public class Device200M210 : Device200M214
	{
		public Device200M210()
			: base()
		{ }
		public Device200M210(int v) : base(v) { }
		public Device200M210(int v, string con) : base(v, con) { }
		public Device200M210(int v, Connection con) : base(v, con) { }

		public override int TotalPorts
		{
			get { return 3; }
		}

		protected override CfgCreatorPort NewPortCfgCreator(int idx)
		{
			CfgCreatorPort cc = null;

			// An index outside 0 to 2 matches no case and returns null.
			switch (idx)
			{
				case 0:
					cc = new CfgCreatorPort1000T6097(idx, PortRemap);
					cc.HasRateLimit = false;
					break;

				case 1:
				case 2:
					cc = new CfgCreatorPort100Fx6097(idx, PortRemap);
					break;
			}

			return cc;
		}
		protected override string[] PortNames
		{
			get
			{
				string[] n = { "P5", "P6", "P7" };
				return n;
			}
		}

		protected override int[] PortRemap
		{
			get
			{
				// Entry i pairs with PortNames[i], so P5 goes with 10, P6 with 9 and P7 with 8.
				int[] pp = { 10, 9, 8 };
				return pp;
			}
		}
	}
}
