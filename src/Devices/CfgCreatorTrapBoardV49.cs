/*
 * Adds temperature and voltage trap configs to the base list and binds their enable flags and
 * limits to PgmTrap objects, all with 0 as the second argument. The voltage config has four
 * groups: primary under, primary over, backup under and backup over. Each group has an over-limit
 * flag, an under-limit flag and a limit value. Types are matched exactly, and others go to
 * base.SetConfigRW.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapBoardV49 : CfgCreator
    {
        public CfgCreatorTrapBoardV49()
            : base()
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            l.Add(new TemperatureTrapConfigV49());
            l.Add(new VoltageTrapConfigV49());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(TemperatureTrapConfigV49)))
            {
                TemperatureTrapConfigV49 cc = (TemperatureTrapConfigV49)c;

                // The temperature flags use codes 48 and 49, and the limit uses 33.
                SetCfgRW(() => cc.OverLimitEnabled, new PgmTrap(48, 0));
                SetCfgRW(() => cc.UnderLimitEnabled, new PgmTrap(49, 0));
                SetCfgRW(() => cc.Limit, new PgmTrap(33, 0));
            }
            else if (c.GetType().Equals(typeof(VoltageTrapConfigV49)))
            {
                VoltageTrapConfigV49 cc = (VoltageTrapConfigV49)c;

                // In each group the two flags take the next pair from 50 to 57, and the limit
                // takes the next odd code from 35 to 41. For example, primary over uses 52, 53 and
                // 37.
                SetCfgRW(() => cc.UnderPrimaryOverLimit, new PgmTrap(50, 0));
                SetCfgRW(() => cc.UnderPrimaryUnderLimit, new PgmTrap(51, 0));
                SetCfgRW(() => cc.PrimaryUnderLimit, new PgmTrap(35, 0));

                SetCfgRW(() => cc.OverPrimaryOverLimit, new PgmTrap(52, 0));
                SetCfgRW(() => cc.OverPrimaryUnderLimit, new PgmTrap(53, 0));
                SetCfgRW(() => cc.PrimaryOverLimit, new PgmTrap(37, 0));

                SetCfgRW(() => cc.UnderBackupOverLimit, new PgmTrap(54, 0));
                SetCfgRW(() => cc.UnderBackupUnderLimit, new PgmTrap(55, 0));
                SetCfgRW(() => cc.BackupUnderLimit, new PgmTrap(39, 0));

                SetCfgRW(() => cc.OverBackupOverLimit, new PgmTrap(56, 0));
                SetCfgRW(() => cc.OverBackupUnderLimit, new PgmTrap(57, 0));
                SetCfgRW(() => cc.BackupOverLimit, new PgmTrap(41, 0));
            }

            else 
            {
                base.SetConfigRW(c);
            }
        }
    }
}
