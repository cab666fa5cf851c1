/*
 * Adds a SelrovoDevicesV01Config to the base list; that config is handled here, so
 * base.SetConfigRW never sees it.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorSelrovoDevices : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> list = base.GetConfigs();

            list.Add(new SelrovoDevicesV01Config());
            return list;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SelrovoDevicesV01Config)))
            {
                SelrovoDevicesV01Config cc = (SelrovoDevicesV01Config)c;
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
