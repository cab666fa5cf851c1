/*
 * Keeps the configs that CfgCreatorTrapBoard creates and binds its temperature and voltage trap
 * configs to PgmTrap16. Each trap entry is selected by a PgmEvnorioTrapIdx value cast to int, with
 * second argument 0.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapBoard16 : CfgCreatorTrapBoard
    {
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(TemperatureTrapConfig)))
            {
                TemperatureTrapConfig cc = (TemperatureTrapConfig)c;
                // The enable flag and the limit of each trap are separate entries, one ..._EN and
                // one ..._LIMIT.
                SetCfgRW(() => cc.Enabled, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_TEMPERATURE_EN, 0));
                SetCfgRW(() => cc.Limit, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_TEMPERATURE_LIMIT, 0));
            }
            else if (c.GetType().Equals(typeof(VoltageTrapConfig)))
            {
                VoltageTrapConfig cc = (VoltageTrapConfig)c;
                // Four pairs follow, primary and backup, each under and over, and each pair binds
                // its enable flag and then its limit.
                SetCfgRW(() => cc.PrimaryUnder, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_UNDER_EN, 0));
                SetCfgRW(() => cc.PrimaryUnderLimit, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_UNDER_LIMIT, 0));
                SetCfgRW(() => cc.PrimaryOver, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_OVER_EN, 0));
                SetCfgRW(() => cc.PrimaryOverLimit, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_OVER_LIMIT, 0));
                SetCfgRW(() => cc.BackupUnder, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_UNDER_EN, 0));
                SetCfgRW(() => cc.BackupUnderLimit, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_UNDER_LIMIT, 0));
                SetCfgRW(() => cc.BackupOver, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_OVER_EN, 0));
                SetCfgRW(() => cc.BackupOverLimit, new PgmTrap16((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_OVER_LIMIT, 0));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
