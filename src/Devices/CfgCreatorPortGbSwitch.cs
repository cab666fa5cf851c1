/*
 * Port, PoE, pin and bus-switch configuration creators that choose concrete config types and bind
 * each of their properties to a programming object through SetCfgRW. Each SetConfigRW override
 * tests the config's exact runtime type, casts it, binds its properties, and passes any other type
 * to the base class, so the chain of overrides decides which binding a config gets. In
 * CfgCreatorPort6S1000T, every type returned by a New* factory override has a matching branch in
 * SetConfigRW. The two GetConfigs overrides append one config of their own type to the list the
 * base builds, and their SetConfigRW recognises that type.
 */
using System;
using System.Collections.Generic;

using Rensatix.Attributes;
using Rensatix.RemapTest;

namespace Rensatix.Devices
{
    /// <summary>
    /// Port creator that swaps the base 6S config types for 1000T, Bb and 6097 variants; both
    /// constructors pass their arguments unchanged to CfgCreatorPort6S.
    /// </summary>
    public class CfgCreatorPort6S1000T : CfgCreatorPort6S
    {
        public CfgCreatorPort6S1000T(int s, int idx)
            : base(s, idx) { }

        public CfgCreatorPort6S1000T(int s, int idx, string[] pnames, int[] spc, int version)
            : base(s, idx, pnames, spc, version) { }

        protected override PortBaseStatus NewStatus()
        {
            return new PortStatus1000T6S();
        }

        protected override PortControlBaseConfig NewControl()
        {
            return new PortControl1000TConfig();
        }


        protected override PortVlanBaseConfig NewVlan()
        {
            return new PortVlanBbV25Config();
        }

        protected override PortAtuBaseConfig NewAtu()
        {
            return new PortAtuBbConfig();
        }

        protected override PortRateInBaseConfig NewRateIn()
        {
            return new PortRateIn6097Config();
        }

        protected override PortRateOutBaseConfig NewRateOut()
        {
            return new PortRateOut6097Config();
        }

        protected override PortStatsBaseStatus NewStats()
        {
            return new PortStats6097Status();
        }

        /// <summary>
        /// Matching uses GetType().Equals rather than a type test, so a subclass of any listed type
        /// does not enter its branch and falls through to base.SetConfigRW.
        /// </summary>
        protected override void SetConfigRW(BaseConfig c)
        {
            // pns is the only port selector given to the status and stats programmers. It is 22
            // when Slot is 3 and Port is 2, and 0 for every other slot and port. The other
            // branches pass Slot and Port directly.
            Int32 pns = 0;
			
			if (Slot == 3) 
			{
				if (Port == 2) pns = 22;
			}

            if (c.GetType().Equals(typeof(PortControl1000TConfig)))
            {
                PortControl1000TConfig cc = (PortControl1000TConfig)c;

                // Each control property gets a PgmPort6S on this slot and port, and the third
                // argument counts up from 1 in property order. For example, AutoNeg is 3 and
                // Advertise10Hdx is 11.
                SetCfgRW(() => cc.AutoMdi, new PgmPort6S(Slot, Port, 1));
                SetCfgRW(() => cc.ForcedMdi, new PgmPort6S(Slot, Port, 2));
                SetCfgRW(() => cc.AutoNeg, new PgmPort6S(Slot, Port, 3));
                SetCfgRW(() => cc.PowerDown, new PgmPort6S(Slot, Port, 4));
                SetCfgRW(() => cc.ForcedSpeed, new PgmPort6S(Slot, Port, 5));
                SetCfgRW(() => cc.Advertise1000Fdx, new PgmPort6S(Slot, Port, 6));
                SetCfgRW(() => cc.Advertise1000Hdx, new PgmPort6S(Slot, Port, 7));
                SetCfgRW(() => cc.Advertise100Fdx, new PgmPort6S(Slot, Port, 8));
                SetCfgRW(() => cc.Advertise100Hdx, new PgmPort6S(Slot, Port, 9));
                SetCfgRW(() => cc.Advertise10Fdx, new PgmPort6S(Slot, Port, 10));
                SetCfgRW(() => cc.Advertise10Hdx, new PgmPort6S(Slot, Port, 11));
            }
            else if (c.GetType().Equals(typeof(PortStatus1000T6S)))
            {
                PortStatus1000T6S cc = (PortStatus1000T6S)c;

                // Caching is switched off for this status object and for the stats object below.
                // The config branches leave it untouched.
                cc.SetReadCache(false);
                // Link, AnDone and Mdi use 49, 51 and 50, which is not their declaration order,
                // and Speed uses 1076; all four share the pns selector.
                SetCfgRW(() => cc.Link, new PgmPortStatus26S(pns, 49));
                SetCfgRW(() => cc.AnDone, new PgmPortStatus26S(pns, 51));
                SetCfgRW(() => cc.Mdi, new PgmPortStatus26S(pns, 50));
                SetCfgRW(() => cc.Speed, new PgmPortStatus26S(pns, 1076));
            }
            else if (c.GetType().Equals(typeof(PortStats6097Status)))
            {
                PortStats6097Status cc = (PortStats6097Status)c;

                cc.SetReadCache(false);
                // The counters take 65 to 72 in order, alternating in and out for total,
                // broadcast, multicast and unicast.
                SetCfgRW(() => cc.TotalIn, new PgmPortStats6S(pns, 65));
                SetCfgRW(() => cc.TotalOut, new PgmPortStats6S(pns, 66));
                SetCfgRW(() => cc.BroadcastIn, new PgmPortStats6S(pns, 67));
                SetCfgRW(() => cc.BroadcastOut, new PgmPortStats6S(pns, 68));
                SetCfgRW(() => cc.MulticastIn, new PgmPortStats6S(pns, 69));
                SetCfgRW(() => cc.MulticastOut, new PgmPortStats6S(pns, 70));
                SetCfgRW(() => cc.UnicastIn, new PgmPortStats6S(pns, 71));
                SetCfgRW(() => cc.UnicastOut, new PgmPortStats6S(pns, 72));
            }
            else if (c.GetType().Equals(typeof(PortAtuBbConfig)))
            {
                PortAtuBbConfig cc = (PortAtuBbConfig)c;

                // ATU properties continue the PgmPort6S numbering at 17 to 19.
                SetCfgRW(() => cc.EgressMode, new PgmPort6S(Slot, Port, 17));
                SetCfgRW(() => cc.LearnDisable, new PgmPort6S(Slot, Port, 18));
                SetCfgRW(() => cc.MapUsingDa, new PgmPort6S(Slot, Port, 19));
            }
            else if (c.GetType().Equals(typeof(PortVlanBbV25Config)))
            {
                PortVlanBbV25Config cc = (PortVlanBbV25Config)c;

                // VLAN properties use 33 to 38. Membership uses a separate programmer that also
                // receives PortNames and PortCount.
                SetCfgRW(() => cc.Priority, new PgmPort6S(Slot, Port, 33));
                SetCfgRW(() => cc.ForceVid, new PgmPort6S(Slot, Port, 34));
                SetCfgRW(() => cc.DefaultVid, new PgmPort6S(Slot, Port, 35));
                SetCfgRW(() => cc.Mode, new PgmPort6S(Slot, Port, 36));
                SetCfgRW(() => cc.DiscardTag, new PgmPort6S(Slot, Port, 37));
                SetCfgRW(() => cc.DiscardUnTag, new PgmPort6S(Slot, Port, 38));
                SetCfgRW(() => cc.Membership, new PgmPortVlan6S(Slot, Port, PortNames, PortCount));
            }
            else if (c.GetType().Equals(typeof(PortRateIn6097Config)))
            {
                PortRateIn6097Config cc = (PortRateIn6097Config)c;

                // Rate-in indices start at 0, while the single rate-out binding below uses 1.
                SetCfgRW(() => cc.Limit, new PgmRateIn6S(Slot, Port, 0));
                SetCfgRW(() => cc.RateLimit, new PgmRateIn6S(Slot, Port, 1));
            }
            else if (c.GetType().Equals(typeof(PortRateOut6097Config)))
            {
                PortRateOut6097Config cc = (PortRateOut6097Config)c;

                SetCfgRW(() => cc.Limit, new PgmRateOut6S(Slot, Port, 1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

    /// <summary>
    /// PoE creator that builds PortPoe2384 status and V20 config objects and binds them to switch
    /// registers and PoE status readers, all indexed by PortIndex.
    /// </summary>
    class CfgCreatorPortPoe6097v020 : CfgCreatorPort
    {
        public CfgCreatorPortPoe6097v020(int idx, int[] remap)
            : base(idx, remap)
        { }

        protected override PortPoeBaseStatus NewPoeStatus()
        {
            return new PortPoe2384Status();
        }

        protected override PortPoeBaseConfig NewPoeControl()
        {
            return new PortPoe2384V20Config();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(PortPoe2384Status)))
            {
                PortPoe2384Status cc = (PortPoe2384Status)c;

                cc.SetReadCache(false);

                // Active is bound to PgmRegSwitch(31, PortIndex, 0). DoRestart in the config
                // branch is bound to that same triple.
                SetCfgRW(() => cc.Active, new PgmRegSwitch(31, PortIndex, 0));
                // Voltage, current and temperature differ only in the second PgmPoeStatus
                // argument: 0, 1 and 2.
                SetCfgRW(() => cc.Voltage, new PgmPoeStatus(PortIndex, 0));
                SetCfgRW(() => cc.Current, new PgmPoeStatus(PortIndex, 1));
                SetCfgRW(() => cc.Temperature, new PgmPoeStatus(PortIndex, 2));
            }
            else if (c.GetType().Equals(typeof(PortPoe2384V20Config)))
            {
                PortPoe2384V20Config cc = (PortPoe2384V20Config)c;

                cc.SetReadCache(false);

                // The control bits sit at fixed offsets from PortIndex. For PortIndex 2,
                // IgnoreDiscovery uses 34, Enabled uses 18 and DoRestart uses 2.
                SetCfgRW(() => cc.IgnoreDiscovery, new PgmRegSwitch(31, 32 + PortIndex, 0));
                SetCfgRW(() => cc.Enabled, new PgmRegSwitch(31, 16 + PortIndex, 0));
                SetCfgRW(() => cc.DoRestart, new PgmRegSwitch(31, PortIndex, 0));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

    /// <summary>
    /// Input pin creator whose only own binding is Negation. The exp and pin arguments go only to
    /// the base constructor.
    /// </summary>
    class CfgCreatorInputEva : CfgCreatorPin
    {
        public CfgCreatorInputEva(int idx, int exp, int pin)
            : base(idx, exp, pin)
        { }

        protected override PinBaseConfig NewPinConfig()
        {
            return new InputPinEvaConfig();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(InputPinEvaConfig)))
            {
                InputPinEvaConfig cc = (InputPinEvaConfig)c;

                // Negation uses PgmPinEva with a fixed 16 and the creator's Idx.
                SetCfgRW(() => cc.Negation, new PgmPinEva(16, Idx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

    class CfgCreatorEthernetPinEvaConfig : CfgCreator
    {
        /// <summary>
        /// Returns the base list with one EthernetPinEvaConfig appended, so this creator yields the
        /// base configs plus this one.
        /// </summary>
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> l = base.GetConfigs();

            l.Add(new EthernetPinEvaConfig());

            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EthernetPinEvaConfig)))
            {
                EthernetPinEvaConfig cc = (EthernetPinEvaConfig)c;

                // TxAddr is bound with fixed arguments 1 and 0, so it does not depend on any
                // index.
                SetCfgRW(() => cc.TxAddr, new PgmPinEva(1, 0));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

    public class CfgCreatorBusSwitchEV22 : CfgCreator
    {
        /// <summary>
        /// Appends one BusSwitchEV22Config to the base list; the SetConfigRW below binds its
        /// properties.
        /// </summary>
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> l = base.GetConfigs();

            l.Add(new BusSwitchEV22Config());

            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(BusSwitchEV22Config)))
            {
                BusSwitchEV22Config cc = (BusSwitchEV22Config)c;

                // Mode, DevExpcMap and Speed use PgmGlobal20 keyed by a type, while DataBits uses
                // PgmGlobal with 5 and typeof(int).
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchEV22)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
