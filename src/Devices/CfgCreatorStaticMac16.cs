/*
 * Index-based creator that makes one StaticMac6097Config per index and binds its Enabled,
 * Memberships and Mac values. Each binding builds a PgmStaticMac16 from an enum member, the index
 * and the port names and counts.
 */
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class CfgCreatorStaticMac16 : CfgCreatorIndex
    {
        protected int Version;
        protected string[] PortNames;
        protected int[] PortCount;

        public CfgCreatorStaticMac16(int idx)
            : base(idx)
        {
            // Default Version for the one-argument constructor; the four-argument constructor runs
            // this first and then overwrites it.
            Version = 24;
        }

        public CfgCreatorStaticMac16(int idx, string[] pnames, int[] spc, int version)
            : this(idx)
        {
            Version = version;
            // With the one-argument constructor PortNames and PortCount stay null, and the
            // bindings below receive them as null.
            PortNames = pnames;
            PortCount = spc;
        }

        protected override IndexConfig NewIndexConfig()
        {
            return new StaticMac6097Config();
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(StaticMac6097Config)))
            {
                StaticMac6097Config cc = (StaticMac6097Config)c;

                SetCfgRW(() => cc.Enabled, new PgmStaticMac16((int)PgmStaticMac16.e.Enabled, Idx, PortNames, PortCount));
                SetCfgRW(() => cc.Memberships, new PgmStaticMac16((int)PgmStaticMac16.e.Memberships, Idx, PortNames, PortCount));
                SetCfgRW(() => cc.Mac, new PgmStaticMac16((int)PgmStaticMac16.e.MacAddress, Idx, PortNames, PortCount));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
