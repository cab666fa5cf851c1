/*
 * Builds a Vlan6097Config for one index and binds its five properties to PgmVlanBb objects that
 * share the index, port names and port counts; any other config goes to the base class.
 */
using System;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorVlan6097Bb : CfgCreatorIndex
    {
        protected int Version;
        protected string[] PortNames;
        protected int[] PortCount;

        /// <summary>
        /// Version defaults to 24 here; PortNames and PortCount stay null on this path.
        /// </summary>
        public CfgCreatorVlan6097Bb(int idx):base(idx)
        {
            Version = 24;
        }

        /// <summary>
        /// Chains to the one-argument constructor first, so the default 24 is set and then replaced
        /// by the version passed in.
        /// </summary>
        public CfgCreatorVlan6097Bb(int idx, string[] pnames, int[] spc, int version)
            : this(idx)
        {
            Version = version;
            PortNames = pnames;
            PortCount = spc;
        }

        protected override IndexConfig NewIndexConfig()
        {
            return new Vlan6097Config();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(Vlan6097Config)))
            {
                var cc = (Vlan6097Config)c;
                // The first PgmVlanBb argument, 0 to 4 across these lines, is the only thing
                // telling the five bindings apart.
                SetCfgRW(() => cc.Enabled, new PgmVlanBb(0, Idx,PortNames,PortCount));
                SetCfgRW(() => cc.Memberships, new PgmVlanBb(1, Idx,PortNames,PortCount));
                SetCfgRW(() => cc.OverridePriority, new PgmVlanBb(2, Idx, PortNames, PortCount));
                SetCfgRW(() => cc.Priority, new PgmVlanBb(3, Idx, PortNames, PortCount));
                SetCfgRW(() => cc.Vid, new PgmVlanBb(4, Idx, PortNames, PortCount));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
