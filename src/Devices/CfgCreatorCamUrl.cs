/*
 * Adds a camera URL table config to the base creator's list and, when wiring it, stamps it with
 * the index and name given at construction and binds UrlString to a PgmString128 parameter at that
 * index.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorCamUrl : CfgCreator
    {
        public int MyIdx;
        public String MyName;

        public CfgCreatorCamUrl(int idx, String n)
        {
            MyIdx = idx;
            MyName = n;
        }


        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new CameraUrlTableConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(CameraUrlTableConfig)))
            {
                var cc = (CameraUrlTableConfig)c;

                cc.Index = MyIdx;
                cc.CameraName = MyName;

                SetCfgRW(() => cc.UrlString, new PgmString128(MyIdx));
            }

            // Runs for every config, the camera table one included after its own binding, unlike
            // the else branch in the other creators.
            base.SetConfigRW(c);
        }
    }
}
