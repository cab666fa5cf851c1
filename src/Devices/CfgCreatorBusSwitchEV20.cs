/*
 * Adds one extra bus switch config to the base creator's list and binds its properties to
 * programming objects. GetConfigs appends the config to the base list. SetConfigRW binds that
 * exact type itself and hands every other config to the base binding.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorBusSwitchEV20 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var ary = base.GetConfigs();
            // 独自に追加したコンフィグ
            ary.Add(new BusSwitchEV20Config());
            return ary;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The type test is an exact match, so a subclass of BusSwitchEV20Config would fall
            // through to the base handler.
            if (c.GetType().Equals(typeof(BusSwitchEV20Config)))
            {
                var cc = (BusSwitchEV20Config)c;
                //通常のコンフィグに入れないコンポーネント
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchEV20)));
                SetCfgRW(() => cc.DevExpcMap, new PgmGlobal20(typeof(BusDevExpcMap)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));

                // DataBits uses plain PgmGlobal with code 0x5, while the three enum properties
                // above use PgmGlobal20 built from their enum type.
                SetCfgRW(() => cc.DataBits, new PgmGlobal(0x5, typeof(int)));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
