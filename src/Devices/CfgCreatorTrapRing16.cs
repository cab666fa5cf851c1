/*
 * Adds a RingTrapTableConfig. When SetConfigRW handles it, the config gets the constructor's index
 * and name, and StatusChanged is bound to PgmTrap16 code 4 for that index.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapRing16 : CfgCreator
    {
        public CfgCreatorTrapRing16(int idx, string n)
            : base()
        {
            MyIdx = idx; MyName = n;
        }

        public int MyIdx;
        public string MyName;

        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new RingTrapTableConfig());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(RingTrapTableConfig)))
            {
                RingTrapTableConfig cc = (RingTrapTableConfig)c;
                cc.Index = MyIdx;
                cc.TrapName = MyName;

                // PgmTrap16 here takes the ring index as its second argument, where the board trap
                // creators pass 0.
                SetCfgRW(() => cc.StatusChanged, new PgmTrap16(4, MyIdx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
