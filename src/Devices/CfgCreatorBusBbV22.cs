/*
 * Adds a BusSwitchEV22Config tagged with the creator's Idx to the base config list. SetConfigRW
 * pairs that config's properties with program objects built for the same index.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusBbV22 : CfgCreatorIndex
    {
        public CfgCreatorBusBbV22(int idx) : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs = base.GetConfigs();
            BusSwitchEV22Config config = new BusSwitchEV22Config();
            config.Index = Idx;
            configs.Add(config);
            return configs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // This is an exact type test, so a subclass of BusSwitchEV22Config goes to the base
            // handling.
            if (c.GetType().Equals(typeof(BusSwitchEV22Config)))
            {
                BusSwitchEV22Config cc = (BusSwitchEV22Config)c;
                SetCfgRW(() => cc.Mode, new PgmBusBb(Idx, 0));
                // DevExpcMap uses PgmEthBb while the other three properties use PgmBusBb, each
                // with the same Idx.
                SetCfgRW(() => cc.DevExpcMap, new PgmEthBb(Idx, 1));
                SetCfgRW(() => cc.Speed, new PgmBusBb(Idx, 1));
                SetCfgRW(() => cc.DataBits, new PgmBusBb(Idx, 2));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
