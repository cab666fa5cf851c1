/*
 * Creates port configs for slot-based 1000T and 1000X ports. The creator picks config classes by
 * firmware Version, then binds each config's properties to a programmer addressed by slot, port
 * and a numeric selector. With Version 24 there is no control, rate-in or rate-out object and VLAN
 * uses PortVlanBbConfig. From 25 VLAN uses PortVlanBbV25Config, from 29 control is added, and from
 * 30 both rate limits are added. The 1000X subclass swaps in its own status type with only Link
 * bound, drops control at every version, and reuses the parent's bindings for everything else.
 */
using System;

namespace Rensatix.Devices
{
    /// <summary>
    /// Slot, Port and Version are set by the constructors and read by every New* choice and every
    /// binding.
    /// </summary>
    public class CfgCreatorPort1000TBb : CfgCreatorPort
    {
        protected int Slot;
        protected int Port;
        protected int Version;
        protected string[] PortNames;
        protected int[] PortCount;
        /// <summary>
        /// The base receives a flat index of s * 8 + idx, so slot 2, port 3 gives 19. PortNames and
        /// PortCount stay null here.
        /// </summary>
        public CfgCreatorPort1000TBb(int s, int idx) : base(s * 8 + idx, null)
        {
            Slot = s;
            Port = idx;
            // The short constructor always means Version 24.
            Version = 24;
        }
        /// <summary>
        /// Chaining to the short constructor first sets Version to 24, and the body then overwrites
        /// it with the caller's version.
        /// </summary>
        public CfgCreatorPort1000TBb(int s, int idx, string[] pnames, int[] spc, int version) : this(s, idx)
        {
            Slot = s;
            Port = idx;
            Version = version;
            PortNames = pnames;
            PortCount = spc;
        }
        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus1000TBb();
        }
        protected override PortAtuBaseConfig NewAtu()
        {
            return new PortAtuBbConfig();
        }
        protected override PortControlBaseConfig NewControl()
        {
            // Below Version 29 no control object is created.
            if (Version >= 29)
                return new PortControl1000TBbConfig();
            else
                return null;
        }
        protected override PortVlanBaseConfig NewVlan()
        {
            // Both thresholds give VLAN objects. Version 25 and above gets the V25 type, which is
            // the only one that binds Membership.
            if (Version >= 25)
                return new PortVlanBbV25Config();
            else
                return new PortVlanBbConfig();
        }
        protected override PortRateInBaseConfig NewRateIn()
        {
            // The rate-in and rate-out objects exist only from Version 30 upward.
            if (Version >= 30)
                return new PortRateIn6097Config();
            else
                return null;
        }
        protected override PortRateOutBaseConfig NewRateOut()
        {
            if (Version >= 30)
                return new PortRateOut6097Config();
            else
                return null;
        }
        /// <summary>
        /// Dispatch compares exact runtime types, so a subclass of a listed config does not enter
        /// its branch and goes to the base.
        /// </summary>
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(PortStatus1000TBb)))
            {
                PortStatus1000TBb cc = (PortStatus1000TBb)c;
                // The status fields use PgmPortStatusBb with selectors 1 to 4.
                SetCfgRW(() => cc.Link, new PgmPortStatusBb(Slot, Port, 1));
                SetCfgRW(() => cc.AnDone, new PgmPortStatusBb(Slot, Port, 2));
                SetCfgRW(() => cc.Mdi, new PgmPortStatusBb(Slot, Port, 3));
                SetCfgRW(() => cc.Speed, new PgmPortStatusBb(Slot, Port, 4));
            }
            else if (c.GetType().Equals(typeof(PortControl1000TBbConfig)))
            {
                PortControl1000TBbConfig cc = (PortControl1000TBbConfig)c;
                // The control fields use PgmPortBb with selectors 1 to 11, each field getting its
                // own selector.
                SetCfgRW(() => cc.AutoMdi, new PgmPortBb(Slot, Port, 1));
                SetCfgRW(() => cc.ForcedMdi, new PgmPortBb(Slot, Port, 2));
                SetCfgRW(() => cc.AutoNeg, new PgmPortBb(Slot, Port, 3));
                SetCfgRW(() => cc.PowerDown, new PgmPortBb(Slot, Port, 4));
                SetCfgRW(() => cc.ForcedSpeed, new PgmPortBb(Slot, Port, 5));
                SetCfgRW(() => cc.Advertise1000Fdx, new PgmPortBb(Slot, Port, 6));
                SetCfgRW(() => cc.Advertise1000Hdx, new PgmPortBb(Slot, Port, 7));
                SetCfgRW(() => cc.Advertise100Fdx, new PgmPortBb(Slot, Port, 8));
                SetCfgRW(() => cc.Advertise100Hdx, new PgmPortBb(Slot, Port, 9));
                SetCfgRW(() => cc.Advertise10Fdx, new PgmPortBb(Slot, Port, 10));
                SetCfgRW(() => cc.Advertise10Hdx, new PgmPortBb(Slot, Port, 11));
            }
            else if (c.GetType().Equals(typeof(PortAtuBbConfig)))
            {
                PortAtuBbConfig cc = (PortAtuBbConfig)c;
                // The ATU fields use PgmPortBb selectors 17 to 19.
                SetCfgRW(() => cc.EgressMode, new PgmPortBb(Slot, Port, 17));
                SetCfgRW(() => cc.LearnDisable, new PgmPortBb(Slot, Port, 18));
                SetCfgRW(() => cc.MapUsingDa, new PgmPortBb(Slot, Port, 19));
            }
            else if (c.GetType().Equals(typeof(PortVlanBbConfig)))
            {
                PortVlanBbConfig cc = (PortVlanBbConfig)c;
                // The VLAN fields use PgmPortBb selectors 33 to 38. The V25 branch below repeats
                // them.
                SetCfgRW(() => cc.Priority, new PgmPortBb(Slot, Port, 33));
                SetCfgRW(() => cc.ForceVid, new PgmPortBb(Slot, Port, 34));
                SetCfgRW(() => cc.DefaultVid, new PgmPortBb(Slot, Port, 35));
                SetCfgRW(() => cc.Mode, new PgmPortBb(Slot, Port, 36));
                SetCfgRW(() => cc.DiscardTag, new PgmPortBb(Slot, Port, 37));
                SetCfgRW(() => cc.DiscardUnTag, new PgmPortBb(Slot, Port, 38));
            }
            else if (c.GetType().Equals(typeof(PortVlanBbV25Config)))
            {
                PortVlanBbV25Config cc = (PortVlanBbV25Config)c;
                SetCfgRW(() => cc.Priority, new PgmPortBb(Slot, Port, 33));
                SetCfgRW(() => cc.ForceVid, new PgmPortBb(Slot, Port, 34));
                SetCfgRW(() => cc.DefaultVid, new PgmPortBb(Slot, Port, 35));
                SetCfgRW(() => cc.Mode, new PgmPortBb(Slot, Port, 36));
                SetCfgRW(() => cc.DiscardTag, new PgmPortBb(Slot, Port, 37));
                SetCfgRW(() => cc.DiscardUnTag, new PgmPortBb(Slot, Port, 38));
                // Membership receives PortNames and PortCount. Objects built with the short
                // constructor have Version 24 and so never reach this branch with those fields
                // null.
                SetCfgRW(() => cc.Membership, new PgmPortVlanBb(Slot, Port, PortNames, PortCount));
            }
            else if (c.GetType().Equals(typeof(PortRateIn6097Config)))
            {
                PortRateIn6097Config cc = (PortRateIn6097Config)c;
                // Rate-in uses selectors 0 and 1 on PgmRateInBb.
                SetCfgRW(() => cc.Limit, new PgmRateInBb(Slot, Port, 0));
                SetCfgRW(() => cc.RateLimit, new PgmRateInBb(Slot, Port, 1));
            }
            else if (c.GetType().Equals(typeof(PortRateOut6097Config)))
            {
                PortRateOut6097Config cc = (PortRateOut6097Config)c;
                // Rate-out binds only Limit, with selector 1 on PgmRateOutBb.
                SetCfgRW(() => cc.Limit, new PgmRateOutBb(Slot, Port, 1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
    /// <summary>
    /// Shares every binding except status and control with the 1000T creator.
    /// </summary>
    public class CfgCreatorPort1000XBb : CfgCreatorPort1000TBb
    {
        public CfgCreatorPort1000XBb(int s, int idx) : base(s, idx)
        {
        }
        public CfgCreatorPort1000XBb(int s, int idx, string[] pnames, int[] spc, int version) : base(s, idx, pnames, spc, version)
        {
        }
        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus1000XBb();
        }
        protected override PortControlBaseConfig NewControl()
        {
            // A null is returned whatever the Version, unlike the parent's check for 29.
            return null;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // Only Link is bound for this status type. Every other config, including ATU, VLAN and
            // rate, goes to the 1000T binding.
            if (c.GetType().Equals(typeof(PortStatus1000XBb)))
            {
                PortStatus1000XBb cc = (PortStatus1000XBb)c;
                SetCfgRW(() => cc.Link, new PgmPortStatusBb(Slot, Port, 1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
