/*
 * Extends the base config list with a BusSwitchRseV41Config and binds its Mode, Speed and DataBits
 * to the objects that read and write them.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorBusRseV41 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> list = base.GetConfigs();

            list.Add(new BusSwitchRseV41Config());
            return list;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The type must match exactly, so a subclass of BusSwitchRseV41Config goes to the base
            // handler instead.
            if (c.GetType().Equals(typeof(BusSwitchRseV41Config)))
            {
                BusSwitchRseV41Config cc = (BusSwitchRseV41Config)c;
                SetCfgRW(() => cc.Mode, new PgmGlobal20(typeof(BusModeSwitchRseV22)));
                SetCfgRW(() => cc.Speed, new PgmGlobal20(typeof(BusSpeed57k6)));
                SetCfgRW(() => cc.DataBits, new PgmGlobal(5, typeof(int)));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

}
