/*
 * Creates one DstIpTrapConfig for the trap destination given by an index and a name. SetConfigRW
 * binds its Enabled, DstIp, DstPort and Username properties to PgmTrapDst objects numbered 1 to 4
 * with that index.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapDst : CfgCreator
    {
         public int MyIdx;
         public string MyName;
         
         public CfgCreatorTrapDst(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs = base.GetConfigs();
            configs.Add(new DstIpTrapConfig());
            return configs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(DstIpTrapConfig)))
            {
                DstIpTrapConfig cc = (DstIpTrapConfig)c;
                // Index and TrapName are set here rather than in GetConfigs, so a config from
                // GetConfigs receives them only once SetConfigRW runs on it.
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                SetCfgRW(() => cc.Enabled, new PgmTrapDst(1, MyIdx));
                SetCfgRW(() => cc.DstIp, new PgmTrapDst(2, MyIdx));
                SetCfgRW(() => cc.DstPort, new PgmTrapDst(3, MyIdx));
                SetCfgRW(() => cc.Username, new PgmTrapDst(4, MyIdx));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
