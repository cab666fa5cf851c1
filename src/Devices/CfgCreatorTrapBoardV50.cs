/*
 * Builds the trap-board configuration set and binds each trap property to a programming code.
 * GetConfigs adds three trap configs to the base creator's list. SetConfigRW is then given a
 * config and matches its exact runtime type to choose which properties get PgmTrap bindings. Any
 * other type goes to the base creator's handling.
 */
namespace Rensatix.Devices
{
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    public class CfgCreatorTrapBoardV50 : CfgCreator
    {
        public CfgCreatorTrapBoardV50()
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            // The base list comes first, so the three trap configs are added after whatever the
            // base creator supplies.
            List<BaseConfig> configs = base.GetConfigs();
            configs.Add(new UsbStatusTrapConfig());
            configs.Add(new TemperatureTrapConfigV49());
            configs.Add(new VoltageTrapConfigV49());
            return configs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // This is an exact type comparison, so a subclass of TemperatureTrapConfigV49 does not
            // match here and falls through to the base handler.
            if (c.GetType().Equals(typeof(TemperatureTrapConfigV49)))
            {
                TemperatureTrapConfigV49 cc = (TemperatureTrapConfigV49) c;
                // Each property is paired with its own trap code, and every binding in this method
                // passes 0 as the second argument.
                base.SetCfgRW<int>(() => cc.OverLimitEnabled, new PgmTrap(0x30, 0));
                base.SetCfgRW<int>(() => cc.UnderLimitEnabled, new PgmTrap(0x31, 0));
                base.SetCfgRW<double?>(() => cc.Limit, new PgmTrap(0x21, 0));
            }
            else if (c.GetType().Equals(typeof(VoltageTrapConfigV49)))
            {
                VoltageTrapConfigV49 cc = (VoltageTrapConfigV49) c;
                // 50 equals 0x32, so the codes for the eight int flags run in order from 0x32
                // through 0x39.
                base.SetCfgRW<int>(() => cc.UnderPrimaryOverLimit, new PgmTrap(50, 0));
                base.SetCfgRW<int>(() => cc.UnderPrimaryUnderLimit, new PgmTrap(0x33, 0));
                // The four nullable double limits use the odd codes 0x23, 0x25, 0x27 and 0x29.
                base.SetCfgRW<double?>(() => cc.PrimaryUnderLimit, new PgmTrap(0x23, 0));
                base.SetCfgRW<int>(() => cc.OverPrimaryOverLimit, new PgmTrap(0x34, 0));
                base.SetCfgRW<int>(() => cc.OverPrimaryUnderLimit, new PgmTrap(0x35, 0));
                base.SetCfgRW<double?>(() => cc.PrimaryOverLimit, new PgmTrap(0x25, 0));
                base.SetCfgRW<int>(() => cc.UnderBackupOverLimit, new PgmTrap(0x36, 0));
                base.SetCfgRW<int>(() => cc.UnderBackupUnderLimit, new PgmTrap(0x37, 0));
                base.SetCfgRW<double?>(() => cc.BackupUnderLimit, new PgmTrap(0x27, 0));
                base.SetCfgRW<int>(() => cc.OverBackupOverLimit, new PgmTrap(0x38, 0));
                base.SetCfgRW<int>(() => cc.OverBackupUnderLimit, new PgmTrap(0x39, 0));
                base.SetCfgRW<double?>(() => cc.BackupOverLimit, new PgmTrap(0x29, 0));
            }
            else if (c.GetType().Equals(typeof(UsbStatusTrapConfig)))
            {
                UsbStatusTrapConfig cc = (UsbStatusTrapConfig) c;
                base.SetCfgRW<int>(() => cc.Enabled, new PgmTrap(0x2a, 0));
            }
            else
            {
                // Configs that come from the base GetConfigs list still get their bindings through
                // this fallback.
                base.SetConfigRW(c);
            }
        }
    }
}
