/*
 * Creator for a single IP watch trap config, built from an index and a name held in public fields.
 * SetConfigRW, not GetConfigs, stamps the index and name onto the config before binding
 * StatusChanged to a PgmTrap16 for that index.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapIpWatch16 : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorTrapIpWatch16(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs;

            configs = base.GetConfigs();

            configs.Add(new IpWatchTrapTableConfig());

            return (configs);
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(IpWatchTrapTableConfig)))
            {
                IpWatchTrapTableConfig cc = (IpWatchTrapTableConfig)c;

                // Index and TrapName are set only here, so a config that has not been through
                // SetConfigRW keeps its defaults.
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                SetCfgRW(() => cc.StatusChanged, new PgmTrap16((int)PgmTrap16.e.IpWatchStatusChanged, MyIdx));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
