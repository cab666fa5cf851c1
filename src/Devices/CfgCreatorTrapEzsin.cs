/*
 * Emits a trap table config for one trap. When binding it, SetConfigRW stamps it with the
 * constructor's index and name and pairs eight state flags with PgmTrap descriptors for that
 * index. GetConfigs adds the instance bare, so Index and TrapName are filled only once SetConfigRW
 * handles it.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapEzsin : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorTrapEzsin(int idx, string n) 
        {
            MyIdx=idx;
            MyName=n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            data.Add(new EzsinTrapTableConfig());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EzsinTrapTableConfig)))
            {
                EzsinTrapTableConfig cc = (EzsinTrapTableConfig)c;
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                // The third argument runs from 7 for SabotageShort down to 0 for SabotageGround,
                // one value per flag. With idx 4, the first descriptor is PgmTrap(2, 4, 7).
                SetCfgRW(() => cc.SabotageShort, new PgmTrap(2, MyIdx, 7));
                SetCfgRW(() => cc.LowResistance, new PgmTrap(2, MyIdx, 6));
                SetCfgRW(() => cc.NormalState, new PgmTrap(2, MyIdx, 5));
                SetCfgRW(() => cc.HighResistance, new PgmTrap(2, MyIdx, 4));
                SetCfgRW(() => cc.Alarm, new PgmTrap(2, MyIdx, 3));
                SetCfgRW(() => cc.Failure, new PgmTrap(2, MyIdx, 2));
                SetCfgRW(() => cc.Masking, new PgmTrap(2, MyIdx, 1));
                SetCfgRW(() => cc.SabotageGround, new PgmTrap(2, MyIdx, 0));
            }
            else base.SetConfigRW(c);
        }
    }
}
