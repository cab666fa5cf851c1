/*
 * Adds a PortTrapTableConfig for the port given by the constructor's index. SetConfigRW copies the
 * index and name onto it, then binds link state, total ingress and egress values and their limits
 * to PgmTrap16 codes 16 to 20 for that index.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapPort16 : CfgCreator
    {
        public CfgCreatorTrapPort16(int idx, string n)
            : base()
        {
            MyIdx = idx; MyName = n;
        }

        public int MyIdx;
        public string MyName;

        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new PortTrapTableConfig());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(PortTrapTableConfig)))
            {
                PortTrapTableConfig cc = (PortTrapTableConfig)c;
                // Index and TrapName come from the constructor, so every config this creator
                // handles gets the same pair.
                cc.Index = MyIdx;
                cc.TrapName = MyName;

                SetCfgRW(() => cc.Link, new PgmTrap16(16, MyIdx));
                SetCfgRW(() => cc.TotalIngress, new PgmTrap16(17, MyIdx));
                SetCfgRW(() => cc.TotalEgress, new PgmTrap16(18, MyIdx));
                SetCfgRW(() => cc.TotalIngressLimit, new PgmTrap16(19, MyIdx));
                SetCfgRW(() => cc.TotalEgressLimit, new PgmTrap16(20, MyIdx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
