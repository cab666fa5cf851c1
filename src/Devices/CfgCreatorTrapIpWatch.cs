/*
 * Creates one IP watchdog trap config. While binding, it gives the config this creator's index and
 * name, then binds its status-changed flag to PgmTrap entry 5 at that index.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorTrapIpWatch : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorTrapIpWatch(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new IpWatchTrapTableConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(IpWatchTrapTableConfig)))
            {
                var cc = (IpWatchTrapTableConfig)c;

                cc.Index = MyIdx;
                cc.TrapName = MyName;

                // Entry 5 is the status-changed trap of this watchdog.
                SetCfgRW(() => cc.StatusChanged, new PgmTrap(5, MyIdx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
