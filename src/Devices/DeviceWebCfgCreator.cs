/*
 * Builds per-port configuration for a slotted switch. The New... overrides pick the concrete
 * control, PoE, status, VLAN, ATU, rate and statistics types. SetConfigRW then matches each object
 * on exactly one of those types and registers every property with a handler. The handler is
 * addressed either by slot and port, or by a port number that folds the slot into a flat index.
 * Unmatched types go to the base class.
 */
namespace Rensatix.Devices {
    using System;
    using System.Linq.Expressions;

    public class CfgCreatorPort6S : CfgCreatorPort {
        protected int Slot, Port, Version;
        protected string[] PortNames;
        protected int[] PortCount;

        /// <summary>
        /// The base index packs slot and port as s * 16 + idx, so slot 1 port 3 gives 19. Version
        /// defaults to 24, and PortNames and PortCount stay null.
        /// </summary>
        public CfgCreatorPort6S(int s, int idx) : base(s *16 + idx, null) { Slot = s; Port = idx; Version = 24; }
        /// <summary>
        /// Chains to the two-argument constructor first, then overrides Version and stores the
        /// names and counts that the VLAN membership handler receives.
        /// </summary>
        public CfgCreatorPort6S(int s, int idx, string[] pnames, int[] spc, int version) : this(s, idx) { Slot = s; Port = idx; Version = version; PortNames = pnames; PortCount = spc; }
    }

    public class CfgCreatorPort6S100TxPoe : CfgCreatorPort6S {
        public CfgCreatorPort6S100TxPoe(int s, int idx) : base(s, idx) { }
        public CfgCreatorPort6S100TxPoe(int s, int idx, string[] pnames, int[] spc, int version) : base(s, idx, pnames, spc, version) { }

        /// <summary>
        /// Each type returned here must have a matching branch in SetConfigRW, or its properties
        /// are handled only by the base class.
        /// </summary>
        protected override PortControlBaseConfig NewControl() { return new PortControl100TxConfig(); }
        protected override PortPoeBaseConfig NewPoeControl() { return new PortPoe2384V20Config(); }
        protected override PortPoeBaseStatus NewPoeStatus() { return new PortPoe2384Status(); }

        protected override PortBaseStatus NewStatus() { return new PortStatus100Tx6S(); }
        protected override PortVlanBaseConfig NewVlan() { return new PortVlanBbV25Config(); }
        protected override PortAtuBaseConfig NewAtu() { return new PortAtuBbConfig(); }
        protected override PortRateInBaseConfig NewRateIn() { return new PortRateIn6097Config(); }
        protected override PortRateOutBaseConfig NewRateOut() { return new PortRateOut6097Config(); }
        protected override PortStatsBaseStatus NewStats() { return new PortStats6097Status(); }

        protected override void SetConfigRW(BaseConfig c) {
            // phyport feeds the PoE status and register handlers and adds 8 for slot 1, so slot 1
            // port 2 gives 10; any slot other than 0 or 1 leaves it at 0.
            int phyport = 0;
            switch (Slot) {
                case 0: phyport = Port; break;
                case 1: phyport = Port + 8; break;
            }

            // poeport feeds the link status and statistics handlers and adds 10 for slot 1, so
            // slot 1 port 2 gives 12; other slots also give 0.
            int poeport = 0;
            switch (Slot) {
                case 0: poeport = Port; break;
                case 1: poeport = Port + 10; break;
            }

            if (c.GetType().Equals(typeof(PortControl100TxConfig))) {
                PortControl100TxConfig cc = (PortControl100TxConfig)c;
                // Control, ATU, VLAN and rate settings address the port by Slot and Port directly,
                // with a per-setting sub-index.
                SetCfgRW(() => cc.AutoMdi, new PgmPort6S(Slot, Port, 1));
                SetCfgRW(() => cc.ForcedMdi, new PgmPort6S(Slot, Port, 2)); 
                SetCfgRW(() => cc.AutoNeg, new PgmPort6S(Slot, Port, 3));                
                SetCfgRW(() => cc.PowerDown, new PgmPort6S(Slot, Port, 4));
                SetCfgRW(() => cc.ForcedSpeed, new PgmPort6S(Slot, Port, 13));
                SetCfgRW(() => cc.Advertise100Fdx, new PgmPort6S(Slot, Port, 8));
                SetCfgRW(() => cc.Advertise100Hdx, new PgmPort6S(Slot, Port, 9)); 
                SetCfgRW(() => cc.Advertise10Fdx, new PgmPort6S(Slot, Port, 10));
                SetCfgRW(() => cc.Advertise10Hdx, new PgmPort6S(Slot, Port, 11));
            } else if (c.GetType().Equals(typeof(PortPoe2384Status))) {
                PortPoe2384Status cc = (PortPoe2384Status)c;
                // SetReadCache(false) is called on the PoE status, PoE config, port status and
                // statistics objects, but not on the control, ATU, VLAN or rate configs.
                cc.SetReadCache(false);
                SetCfgRW(() => cc.Active, new PgmPoeStatus16(phyport, 0));
                SetCfgRW(() => cc.Voltage, new PgmPoeStatus16(phyport, 4));
                SetCfgRW(() => cc.Current, new PgmPoeStatus16(phyport, 5));
                SetCfgRW(() => cc.Temperature, new PgmPoeStatus16(phyport, 6));
            } else if (c.GetType().Equals(typeof(PortPoe2384V20Config))) {
                PortPoe2384V20Config cc = (PortPoe2384V20Config)c;
                cc.SetReadCache(false);
                // The three PoE flags share register 31 and differ only by offset: restart at
                // phyport, enable at 16 + phyport and ignore-discovery at 32 + phyport, so phyport
                // 10 uses 10, 26 and 42.
                SetCfgRW(() => cc.IgnoreDiscovery, new PgmRegSwitch16(31, 32 + phyport, 0));
                SetCfgRW(() => cc.Enabled, new PgmRegSwitch16(31, 16 + phyport, 0));
                SetCfgRW(() => cc.DoRestart, new PgmRegSwitch16(31, phyport, 0));
            } else if (c.GetType().Equals(typeof(PortStatus100Tx6S))) {
                PortStatus100Tx6S cc = (PortStatus100Tx6S)c;
                cc.SetReadCache(false);
                // Sub-indexes are not in property order: Mdi uses 50 and AnDone uses 51.
                SetCfgRW(() => cc.Link, new PgmPortStatus26S(poeport, 49));
                SetCfgRW(() => cc.AnDone, new PgmPortStatus26S(poeport, 51));
                SetCfgRW(() => cc.Mdi, new PgmPortStatus26S(poeport, 50));
                SetCfgRW(() => cc.Speed, new PgmPortStatus26S(poeport, 308));
            } else if (c.GetType().Equals(typeof(PortStats6097Status))) {
                PortStats6097Status cc = (PortStats6097Status)c;
                cc.SetReadCache(false);
                // The eight counters use consecutive sub-indexes 65 to 72, with each inbound
                // counter immediately followed by its outbound one.
                SetCfgRW(() => cc.TotalIn, new PgmPortStats6S(poeport, 65));
                SetCfgRW(() => cc.TotalOut, new PgmPortStats6S(poeport, 66));
                SetCfgRW(() => cc.BroadcastIn, new PgmPortStats6S(poeport, 67));
                SetCfgRW(() => cc.BroadcastOut, new PgmPortStats6S(poeport, 68));
                SetCfgRW(() => cc.MulticastIn, new PgmPortStats6S(poeport, 69));
                SetCfgRW(() => cc.MulticastOut, new PgmPortStats6S(poeport, 70));
                SetCfgRW(() => cc.UnicastIn, new PgmPortStats6S(poeport, 71));
                SetCfgRW(() => cc.UnicastOut, new PgmPortStats6S(poeport, 72));
            } else if (c.GetType().Equals(typeof(PortAtuBbConfig))) {
                PortAtuBbConfig cc = (PortAtuBbConfig)c;
                SetCfgRW(() => cc.EgressMode, new PgmPort6S(Slot,Port, 17));
                SetCfgRW(() => cc.LearnDisable, new PgmPort6S(Slot, Port, 18));
                SetCfgRW(() => cc.MapUsingDa, new PgmPort6S(Slot, Port, 19));
            } else if (c.GetType().Equals(typeof(PortVlanBbV25Config))) {
                PortVlanBbV25Config cc = (PortVlanBbV25Config)c;
                SetCfgRW(() => cc.Priority, new PgmPort6S(Slot, Port, 33));
                SetCfgRW(() => cc.ForceVid, new PgmPort6S(Slot, Port, 34));
                SetCfgRW(() => cc.DefaultVid, new PgmPort6S(Slot, Port, 35));
                SetCfgRW(() => cc.Mode, new PgmPort6S(Slot, Port, 36));
                SetCfgRW(() => cc.DiscardTag, new PgmPort6S(Slot, Port, 37));
                SetCfgRW(() => cc.DiscardUnTag, new PgmPort6S(Slot, Port, 38));
                // Membership is the only setting built from PortNames and PortCount, which stay
                // null when the two-argument constructor was used.
                SetCfgRW(() => cc.Membership, new PgmPortVlan6S(Slot,Port, PortNames, PortCount));
            } else if (c.GetType().Equals(typeof(PortRateIn6097Config))) {
                PortRateIn6097Config cc = (PortRateIn6097Config)c;
                SetCfgRW(() => cc.Limit, new PgmRateIn6S(Slot, Port, 0));
                SetCfgRW(() => cc.RateLimit, new PgmRateIn6S(Slot, Port, 1));
            } else if (c.GetType().Equals(typeof(PortRateOut6097Config))) {
                PortRateOut6097Config cc = (PortRateOut6097Config)c;
                // Outbound rate has only a Limit at sub-index 1, while inbound uses 0 for Limit
                // and 1 for RateLimit.
                SetCfgRW(() => cc.Limit, new PgmRateOut6S(Slot, Port, 1));
            } else
                base.SetConfigRW(c);
        }
    } 
}
