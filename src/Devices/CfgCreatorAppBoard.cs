/*
 * Three configuration creators extend the base CfgCreator list with board-specific configs. In
 * SetConfigRW, each creator passes every property of those configs, paired with a Pgm object, to
 * SetCfgRW. Each override matches on the exact runtime type, so a subclass of a listed config
 * falls through, and any other config is handed to base.SetConfigRW unchanged. The trap creators
 * bind enable flags and limits to PgmTrap objects built from a trap index and a second integer.
 * The IP creator binds network settings and two commands.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapBoard : CfgCreator
    {

        public CfgCreatorTrapBoard()
        {

        }

        /// <summary>
        /// Appends the temperature and voltage trap configs after whatever the base list holds.
        /// </summary>
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> r = base.GetConfigs();
            r.Add(new TemperatureTrapConfig());
            r.Add(new VoltageTrapConfig());
            return r;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
             if (c.GetType().Equals(typeof(TemperatureTrapConfig)))
            {
                TemperatureTrapConfig cc = (TemperatureTrapConfig)c;   
                SetCfgRW(() => cc.Enabled, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_TEMPERATURE_EN,0));
                SetCfgRW(() => cc.Limit, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_TEMPERATURE_LIMIT, 0));

            }
            else if (c.GetType().Equals(typeof(VoltageTrapConfig)))
            {
                VoltageTrapConfig cc = (VoltageTrapConfig)c;
                // The primary and backup supplies each get an under and an over trap, every one an
                // enable flag paired with its limit. That makes eight bindings in all, each with
                // second argument 0.
                SetCfgRW(() => cc.PrimaryUnder, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_UNDER_EN, 0));
                SetCfgRW(() => cc.PrimaryUnderLimit, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_UNDER_LIMIT, 0));
                SetCfgRW(() => cc.PrimaryOver, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_OVER_EN, 0));
                SetCfgRW(() => cc.PrimaryOverLimit, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_PRIMARY_OVER_LIMIT, 0));
                SetCfgRW(() => cc.BackupUnder, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_UNDER_EN, 0));
                SetCfgRW(() => cc.BackupUnderLimit, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_UNDER_LIMIT, 0));
                SetCfgRW(() => cc.BackupOver, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_OVER_EN, 0));
                SetCfgRW(() => cc.BackupOverLimit, new PgmTrap((int)Rensatix.Selrovo.PgmEvnorioTrapIdx.PGM_EVNORIO_TRAP_POWER_BACKUP_OVER_LIMIT, 0));

            }
            else
                base.SetConfigRW(c);
        }

    }

    public class CfgCreatorTrapDigin : CfgCreator
    {
        /// <summary>
        /// Input index, set once by the constructor, passed to PgmTrap and copied into the config's
        /// Index.
        /// </summary>
        public int MyIdx;
        public string MyName;

        public CfgCreatorTrapDigin(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> r = base.GetConfigs();
            r.Add(new DiginTrapTableConfig());
            return r;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(DiginTrapTableConfig)))
            {
                DiginTrapTableConfig cc = (DiginTrapTableConfig)c;
                // Index and TrapName are copied onto the config before binding, so the config
                // carries the input it belongs to.
                cc.Index = MyIdx;
                cc.TrapName = MyName;
                // Every input uses the DIGIN1 enable index with MyIdx as the second argument, so
                // MyIdx, not the enum member, selects the input. For example, a creator built with
                // idx 3 binds PgmTrap(DIGIN1_EN, 3).
                SetCfgRW(() => cc.Enabled, new PgmTrap((int)Rensatix.Selrovo.PgmDigInTrapIdx.PGM_DIGIN_TRAP_DIGIN1_EN, MyIdx));
            }
            else
                base.SetConfigRW(c);
        }

    }


    public class CfgCreatorIpIxnerenV50 : CfgCreator
    {

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> r = base.GetConfigs();
            r.Add(new IpIxnerenConfigV50());           
            return r;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(IpIxnerenConfigV50)))
            {
                IpIxnerenConfigV50 cc = (IpIxnerenConfigV50)c;

                // Address settings use dedicated Pgm types without arguments. The two enable flags
                // share PgmIpEnable and differ only by index, and DoBoot and DoRestart are bound
                // like ordinary properties.
                SetCfgRW(() => cc.Mac, new PgmIpMac());
                SetCfgRW(() => cc.Ip, new PgmIpAddress());
                SetCfgRW(() => cc.Mask, new PgmIpMask());
                SetCfgRW(() => cc.Gw, new PgmIpGw());
                SetCfgRW(() => cc.IpManagement, new PgmIpEnable((int)Rensatix.Selrovo.PgmIpEnableIdx.PGM_IP_ENABLE_IP_MANAGEMENT));
                SetCfgRW(() => cc.IcmpReply, new PgmIpEnable((int)Rensatix.Selrovo.PgmIpEnableIdx.PGM_IP_ENABLE_ICMP_REPLY));
                SetCfgRW(() => cc.DoBoot, new PgmDoBoot());
                SetCfgRW(() => cc.DoRestart, new PgmDoRestart());

            }
            else
                base.SetConfigRW(c);
        }

    }
}
