/*
 * Port creator for SFP ports that swaps in its own status, control, VLAN, ATU, rate and statistics
 * config objects through the New* overrides. SetConfigRW then binds each property of those objects
 * to a protocol handler. Control, ATU, VLAN and rate handlers are addressed by Slot, Port and a
 * field number. Status and statistics handlers instead take a set number computed from Slot and
 * Port at the top of SetConfigRW. Any config whose exact type is not listed falls through to the
 * base creator.
 */
using System;

namespace Rensatix.Devices
{
	public class CfgCreatorPort6SSfp : CfgCreatorPort6S
	{
		
        public CfgCreatorPort6SSfp(int s, int idx) : base(s, idx)
		{
		}

		/// <summary>
		/// Passes the name array, count array and version unchanged to the base; PortNames and
		/// PortCount are later given to the VLAN membership handler.
		/// </summary>
		public CfgCreatorPort6SSfp (int s, int idx, string[] pnames, int[] spc, int version) : base(s, idx, pnames, spc, version)
		{

		}

		protected override PortBaseStatus NewStatus ()
		{
			return new PortStatusSfp6S(); 
		}
		
		protected override PortControlBaseConfig NewControl ()
		{
			return new PortControlSfpConfig();
		}
		
		protected override PortVlanBaseConfig NewVlan ()
		{
			return new PortVlanBbV25Config();
		}
		
		protected override PortAtuBaseConfig NewAtu ()
		{
			return new PortAtuBbConfig();
		}
		
		protected override PortRateInBaseConfig NewRateIn ()
		{
			return new PortRateIn6097Config();
		}

		protected override PortRateOutBaseConfig NewRateOut ()
		{
			return new PortRateOut6097Config();
		}

		protected override PortStatsBaseStatus NewStats ()
		{
			return new PortStats6097Status();
		}

		protected override void SetConfigRW (BaseConfig c)
		{
			// set stays 0 unless Slot is 3, where Port 0 gives 20 and Port 1 gives 21; any other
			// slot or port leaves 0, so its status and stats handlers are built with set 0.
			int set = 0;
			switch (this.Slot) {
			case 3:
				switch (this.Port) {
                case 0:
                    set = 20;
                    break;
                case 1:
                    set = 21;
                    break;
                default:
                    break;
				}
                break;
            default:
                break;
			}

			// Each branch tests the exact runtime type, so the checks cannot overlap and their
			// order does not change which branch runs.
			if (c.GetType ().Equals (typeof(PortControlSfpConfig))) {
                PortControlSfpConfig portc = (PortControlSfpConfig)c;
                SetCfgRW(() => portc.SfpCompatibility, new PgmPort6S(this.Slot, this.Port, 12));
            } else if (c.GetType ().Equals (typeof(PortStatusSfp6S))) {
                PortStatusSfp6S ports = (PortStatusSfp6S)c;
                // SetReadCache(false) is applied to the status object before its Link and
                // SfpModule fields (49 and 53) are bound.
                ports.SetReadCache(false);
                SetCfgRW(() => ports.Link, new PgmPortStatus26S(set, 49));
                SetCfgRW(() => ports.SfpModule, new PgmPortStatus26S(set, 53));
            } else if (c.GetType ().Equals (typeof(PortStats6097Status))) {
				PortStats6097Status ports = (PortStats6097Status)c;
				ports.SetReadCache (false);
				// Counter fields 65 to 72 come in in/out pairs: total, broadcast, multicast, then
				// unicast.
				SetCfgRW (() => ports.TotalIn, new PgmPortStats6S(set, 65 ));
				SetCfgRW (() => ports.TotalOut, new PgmPortStats6S(set, 66 ));
				SetCfgRW (() => ports.BroadcastIn, new PgmPortStats6S(set, 67 ));	
				SetCfgRW (() => ports.BroadcastOut, new PgmPortStats6S(set, 68 ));	
				SetCfgRW (() => ports.MulticastIn, new PgmPortStats6S(set, 69 ));	
				SetCfgRW (() => ports.MulticastOut, new PgmPortStats6S(set, 70 ));	
				SetCfgRW (() => ports.UnicastIn, new PgmPortStats6S(set, 71 ));	
				SetCfgRW (() => ports.UnicastOut, new PgmPortStats6S(set, 72 ));	
			} else if (c.GetType ().Equals (typeof(PortAtuBbConfig))) {
                PortAtuBbConfig porta = (PortAtuBbConfig)c;
                SetCfgRW(() => porta.EgressMode, new PgmPort6S(this.Slot, this.Port, 17));
                SetCfgRW(() => porta.LearnDisable, new PgmPort6S(this.Slot, this.Port, 18));
                SetCfgRW(() => porta.MapUsingDa, new PgmPort6S(this.Slot, this.Port, 19));
            } else if (c.GetType ().Equals (typeof(PortVlanBbV25Config))) {
                PortVlanBbV25Config portv = (PortVlanBbV25Config)c;
                // Priority through DiscardUnTag take consecutive field numbers 33 to 38.
                SetCfgRW(() => portv.Priority, new PgmPort6S(this.Slot, this.Port, 33));
                SetCfgRW(() => portv.ForceVid, new PgmPort6S(this.Slot, this.Port, 34));
                SetCfgRW(() => portv.DefaultVid, new PgmPort6S(this.Slot, this.Port, 35));
                SetCfgRW(() => portv.Mode, new PgmPort6S(this.Slot, this.Port, 36));
                SetCfgRW(() => portv.DiscardTag, new PgmPort6S(this.Slot, this.Port, 37));
                SetCfgRW(() => portv.DiscardUnTag, new PgmPort6S(this.Slot, this.Port, 38));
                // Membership uses its own handler, which also takes PortNames and PortCount in
                // place of a field number.
                SetCfgRW(() => portv.Membership, new PgmPortVlan6S(this.Slot, this.Port, PortNames, PortCount));
			} else if (c.GetType ().Equals (typeof(PortRateIn6097Config))) {
				PortRateIn6097Config portr = (PortRateIn6097Config)c;
				// Incoming rate binds field 0 to Limit and field 1 to RateLimit.
				SetCfgRW(() => portr.Limit, new PgmRateIn6S(this.Slot, this.Port, 0));
				SetCfgRW(() => portr.RateLimit, new PgmRateIn6S(this.Slot, this.Port, 1));
			} else if (c.GetType ().Equals (typeof(PortRateOut6097Config))) {
				PortRateOut6097Config rc = (PortRateOut6097Config)c;
				// Outgoing rate binds only Limit, at field 1.
				SetCfgRW (() => rc.Limit, new PgmRateOut6S (this.Slot, this.Port, 1));
			} else {
                base.SetConfigRW(c);
			}
		}
	}
}
