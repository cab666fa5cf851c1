/*
 * Creates the basic table config of one camera. During binding it stamps the config with this
 * creator's index and name. It then binds model and IP through PgmCam, and username and password
 * through PgmString16, all at that index.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorCam : CfgCreator
    {
        public int MyIdx;
        public String MyName;

        public CfgCreatorCam(int idx, String n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new CameraBasicTableConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(CameraBasicTableConfig)))
            {
                var cc = (CameraBasicTableConfig)c;

                // Index and name are set during binding, not in GetConfigs, so a config taken from
                // GetConfigs alone has neither until AddToCfgs binds it.
                cc.Index = MyIdx;
                cc.CameraName = MyName;

                SetCfgRW(() => cc.Model, new PgmCam(1, MyIdx));
                SetCfgRW(() => cc.Ip, new PgmCam(2, MyIdx));
                // Username and password take the fields 65 and 66 of the 16-character string
                // reader for this camera.
                SetCfgRW(() => cc.Username, new PgmString16(65, MyIdx));
                SetCfgRW(() => cc.Password, new PgmString16(66, MyIdx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
