/*
 * Emits a camera text table config for one camera. When binding it, SetConfigRW stamps it with the
 * index and name given to the constructor and pairs its Label with a PgmString16 descriptor for
 * that index.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorCamText : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorCamText(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            data.Add(new CameraTextTableConfig());

            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(CameraTextTableConfig)))
            {
                CameraTextTableConfig cc = (CameraTextTableConfig)c;
                cc.Index = MyIdx;
                cc.CameraName = MyName;
                SetCfgRW(() => cc.Label, new PgmString16(65+66, MyIdx));
            }
            // This call runs for every config, including the camera table after its Label binding.
            base.SetConfigRW(c);
        }

    }
}
