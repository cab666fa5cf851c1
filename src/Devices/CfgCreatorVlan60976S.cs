/*
 * VLAN index creator whose PgmVlan6S handlers take the field number first, then Idx, the port
 * names and the port counts, for field numbers 0 through 4.
 */
using System;

namespace Rensatix.Devices{
	public class CfgCreatorVlan60976S:CfgCreatorIndex
	{
		protected int Version;
		protected string[] PortNames;
		protected int[] PortCount;

        public CfgCreatorVlan60976S(int idx) : base(idx)
		{
			// Version defaults to 24 when only the index is given; PortNames and PortCount then
			// stay null and are passed as null to every handler.
			Version = 24;
		}

        /// <summary>
        /// Chains to the one-argument constructor first, so its default Version of 24 is
        /// overwritten here.
        /// </summary>
        public CfgCreatorVlan60976S(int idx, string[] pnames, int[] spc, int version) : this(idx)
		{
			Version = version;
			PortNames = pnames;
			PortCount = spc;
		}
		
		protected override IndexConfig NewIndexConfig ()
		{
			return new Vlan6097Config ();
		}

		protected override void SetConfigRW (BaseConfig c)
		{
			if (c.GetType ().Equals (typeof(Vlan6097Config))) {
				Vlan6097Config vlanc = (Vlan6097Config)c;
				SetCfgRW (() => vlanc.Enabled, new PgmVlan6S(0, this.Idx, PortNames, PortCount));
				SetCfgRW (() => vlanc.Memberships, new PgmVlan6S(1, this.Idx, PortNames, PortCount));
				SetCfgRW (() => vlanc.OverridePriority, new PgmVlan6S(2,this.Idx, PortNames, PortCount));
				SetCfgRW (() => vlanc.Priority, new PgmVlan6S(3, this.Idx, PortNames, PortCount));
				SetCfgRW (() => vlanc.Vid, new PgmVlan6S(4, this.Idx, PortNames, PortCount));
			} else {
				base.SetConfigRW (c);
			}
		}
	}
}
