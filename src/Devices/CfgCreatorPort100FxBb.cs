/*
 * Port creator that keeps the 1000X backbone behaviour but creates PortStatus100FxBb status
 * objects. It binds their Link property to the port-status accessor for this slot and port; every
 * other config goes to the base creator.
 */
using System;

namespace Rensatix.Devices
{
	public class CfgCreatorPort100FxBb : CfgCreatorPort1000XBb
	{
		public CfgCreatorPort100FxBb(int s, int idx)
			: base(s, idx)
		{ }

		public CfgCreatorPort100FxBb(int s, int idx, string[] pnames, int[] spc, int version)
			: base(s, idx, pnames, spc, version)
		{ }

		protected override PortBaseStatus NewStatus()
		{
			return new PortStatus100FxBb();
		}


		protected override void SetConfigRW(BaseConfig c)
		{
			// Only an exact PortStatus100FxBb matches; other status types fall through to the
			// 1000X handling.
			if (c.GetType().Equals(typeof(PortStatus100FxBb)))
			{
				PortStatus100FxBb pc = (PortStatus100FxBb)c;
				SetCfgRW(() => pc.Link, new PgmPortStatusBb(Slot, Port, 1));
			}
			else
				base.SetConfigRW(c);
		}
	}
}
