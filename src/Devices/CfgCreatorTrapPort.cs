/*
 * Per-index trap creator: appends a PortTrapTableConfig and, when wiring it, stamps it with the
 * index and name given at construction and binds five trap settings to PgmTrap numbers 16 through
 * 20 at that index.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorTrapPort : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorTrapPort(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }


        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new PortTrapTableConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // An exact runtime type check; any other config, a subclass of PortTrapTableConfig
            // included, goes to the base class.
            if (c.GetType().Equals(typeof(PortTrapTableConfig)))
            {
                var cc = (PortTrapTableConfig)c;

                cc.Index = MyIdx;
                cc.TrapName = MyName;

                SetCfgRW(() => cc.Link, new PgmTrap(16, MyIdx));
                SetCfgRW(() => cc.TotalIngress, new PgmTrap(17, MyIdx));
                SetCfgRW(() => cc.TotalEgress, new PgmTrap(18, MyIdx));
                SetCfgRW(() => cc.TotalIngressLimit, new PgmTrap(19, MyIdx));
                SetCfgRW(() => cc.TotalEgressLimit, new PgmTrap(20, MyIdx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
