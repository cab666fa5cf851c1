/*
 * Creates one Ezsin-all trap config. While binding, it gives the config this creator's index and
 * name, then binds its enable flag to PgmTrap entry 3 at that index.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapEzsinAll : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorTrapEzsinAll(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data = base.GetConfigs();
            data.Add(new EzsinAllTrapTableConfig());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EzsinAllTrapTableConfig)))
            {
                EzsinAllTrapTableConfig cc = (EzsinAllTrapTableConfig)c;
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                // The same entry 3 is bound through PgmTrap16 by the 16-suffixed subclass.
                SetCfgRW(() => cc.Enabled, new PgmTrap(3, MyIdx));
            }
            else base.SetConfigRW(c);
        }
    }
}
