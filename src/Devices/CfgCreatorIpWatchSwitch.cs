/*
 * Builds per-index IP watchdog switch configs, choosing a PoE or plain variant by a constructor
 * flag. Their properties are bound to PgmIpWatchdogSwitch objects, keyed by Idx and a field
 * number.
 */
using System;

namespace Rensatix.Devices
{
    public class CfgCreatorIpWatchSwitch : CfgCreatorIndex
    {
        bool WithPoe;
        string PortName;
        protected int[] Remap;

        public CfgCreatorIpWatchSwitch(int idx, bool withPoe, string pname)
            : base(idx)
        {
            WithPoe = withPoe;
            PortName = pname;
        }
        /// <summary>
        /// Without a port name, PortName is set to empty.
        /// </summary>
        public CfgCreatorIpWatchSwitch(int idx, bool withPoe)
            : base(idx)
        {
            WithPoe = withPoe;
            PortName = "";
        }

        protected override IndexConfig NewIndexConfig()
        {
            if (WithPoe)
            {
                return new IpWatchSwitchPoeConfig() { PortName = PortName };
            }
            else
            {
                // The plain variant always gets an empty PortName, so a name given to the
                // three-argument constructor is used only when WithPoe is true.
                return new IpWatchSwitchConfig() { PortName = "" };
            }
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // Exact type comparison sends each of the two config types to its own branch, whatever
            // inheritance there is between them.
            if (c.GetType().Equals(typeof(IpWatchSwitchConfig)))
            {
                var cc = (IpWatchSwitchConfig)c;
                SetCfgRW(() => cc.Ip, new PgmIpWatchdogSwitch(Idx, 2));
                SetCfgRW(() => cc.Retry, new PgmIpWatchdogSwitch(Idx, 1));
            }
            else if (c.GetType().Equals(typeof(IpWatchSwitchPoeConfig)))
            {
                var cc = (IpWatchSwitchPoeConfig)c;
                // The PoE variant binds field 3 for RestartPoe in addition to fields 2 and 1,
                // which both variants bind to Ip and Retry.
                SetCfgRW(() => cc.RestartPoe, new PgmIpWatchdogSwitch(Idx, 3));
                SetCfgRW(() => cc.Ip, new PgmIpWatchdogSwitch(Idx, 2));
                SetCfgRW(() => cc.Retry, new PgmIpWatchdogSwitch(Idx, 1));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
