/*
 * Builds the same temperature and voltage trap configs as CfgCreatorTrapBoardV49, with identical
 * property-to-code pairing, but binds each property to a PgmTrap16 instead of a PgmTrap. The
 * second argument is 0 throughout, and unmatched config types go to base.SetConfigRW.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapBoardV4916 : CfgCreator
    {
        public CfgCreatorTrapBoardV4916()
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
            // Matching uses exact runtime type, so a subclass of either trap config takes the base
            // path.
            if (c.GetType().Equals(typeof(TemperatureTrapConfigV49)))
            {
                TemperatureTrapConfigV49 cc = (TemperatureTrapConfigV49)c;

                // Temperature flags are on 48 and 49, and the limit is on 33.
                SetCfgRW(() => cc.OverLimitEnabled, new PgmTrap16(48, 0));
                SetCfgRW(() => cc.UnderLimitEnabled, new PgmTrap16(49, 0));
                SetCfgRW(() => cc.Limit, new PgmTrap16(33, 0));
            }
            else if (c.GetType().Equals(typeof(VoltageTrapConfigV49)))
            {
                VoltageTrapConfigV49 cc = (VoltageTrapConfigV49)c;

                // Each voltage group binds its over and under flags to a consecutive pair from 50
                // to 57 and its limit to an odd code from 35 to 41. Backup over, for example, uses
                // 56, 57 and 41.
                SetCfgRW(() => cc.UnderPrimaryOverLimit, new PgmTrap16(50, 0));
                SetCfgRW(() => cc.UnderPrimaryUnderLimit, new PgmTrap16(51, 0));
                SetCfgRW(() => cc.PrimaryUnderLimit, new PgmTrap16(35, 0));

                SetCfgRW(() => cc.OverPrimaryOverLimit, new PgmTrap16(52, 0));
                SetCfgRW(() => cc.OverPrimaryUnderLimit, new PgmTrap16(53, 0));
                SetCfgRW(() => cc.PrimaryOverLimit, new PgmTrap16(37, 0));

                SetCfgRW(() => cc.UnderBackupOverLimit, new PgmTrap16(54, 0));
                SetCfgRW(() => cc.UnderBackupUnderLimit, new PgmTrap16(55, 0));
                SetCfgRW(() => cc.BackupUnderLimit, new PgmTrap16(39, 0));

                SetCfgRW(() => cc.OverBackupOverLimit, new PgmTrap16(56, 0));
                SetCfgRW(() => cc.OverBackupUnderLimit, new PgmTrap16(57, 0));
                SetCfgRW(() => cc.BackupOverLimit, new PgmTrap16(41, 0));
            }

            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
