/*
 * Index creator for one VLAN entry: it builds a Vlan6097Config and binds its five properties to
 * PgmVlan handlers for this Idx, using field numbers 0 through 4.
 */
using System;

namespace Rensatix.Devices
{
	public class CfgCreatorVlan6097 : CfgCreatorIndex
	{
		/// <summary>
		/// Set once by the constructor and passed only to the Memberships handler.
		/// </summary>
		protected int[] Remap;

        public CfgCreatorVlan6097(int idx, int[] remap) : base(idx)
		{
            Remap = remap;
		}

		protected override IndexConfig NewIndexConfig ()
		{
			return new Vlan6097Config ();
		}

		protected override void SetConfigRW (BaseConfig c)
		{
			if (c.GetType ().Equals (typeof(Vlan6097Config))) {
				Vlan6097Config vlanc = (Vlan6097Config)c;
				SetCfgRW (() => vlanc.Enabled, new PgmVlan (this.Idx, 0));
				// Memberships is the only field whose handler receives the Remap array.
				SetCfgRW (() => vlanc.Memberships, new PgmVlan (this.Idx, 1, Remap));
				SetCfgRW (() => vlanc.OverridePriority, new PgmVlan (this.Idx, 2));
				SetCfgRW (() => vlanc.Priority, new PgmVlan (this.Idx, 3));
				SetCfgRW (() => vlanc.Vid, new PgmVlan (this.Idx, 4));
			} else {
				base.SetConfigRW (c);
			}
		}
	}
}
