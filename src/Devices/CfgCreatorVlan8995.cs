using System;

namespace Rensatix.Devices
{
	// VLAN table entry of an 8995 switch over the same 0x5B/0x5A frames as the 6097 (the FID sits where the 6097 keeps the priority)
	public class CfgCreatorVlan8995 : CfgCreatorIndex
	{
		protected int[] Remap;

        public CfgCreatorVlan8995(int idx, int[] remap) : base(idx)
		{
            Remap = remap;
		}

		protected override IndexConfig NewIndexConfig ()
		{
			return new Vlan8995Config ();
		}

		protected override void SetConfigRW (BaseConfig c)
		{
			if (c.GetType ().Equals (typeof(Vlan8995Config))) {
				Vlan8995Config vlanc = (Vlan8995Config)c;
				// The field codes are 0, 1, 3 and 4. Code 2 is not bound here.
				SetCfgRW (() => vlanc.Enabled, new PgmVlan (this.Idx, 0));
				// Only Memberships takes Remap, since it is the one per-port field of the entry.
				SetCfgRW (() => vlanc.Memberships, new PgmVlan (this.Idx, 1, Remap));
				SetCfgRW (() => vlanc.Fid, new PgmVlan (this.Idx, 3));
				SetCfgRW (() => vlanc.Vid, new PgmVlan (this.Idx, 4));
			} else {
				base.SetConfigRW (c);
			}
		}
	}
}
