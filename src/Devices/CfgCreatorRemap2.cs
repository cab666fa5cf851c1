/*
 * Creates one remap table config. While binding, it gives the config this creator's index and line
 * name, then binds the whole remap table to PgmRemap2 at that index.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorRemap2 : CfgCreator
    {
        public int MyIdx;
        public String MyName;

        public CfgCreatorRemap2(int idx, String n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new RemapTable2Config());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(RemapTable2Config)))
            {
                var cc = (RemapTable2Config)c;

                // Index and name are assigned at bind time, so the config carries them only after
                // AddToCfgs has run.
                cc.Index = MyIdx;
                cc.LineName = MyName;

                SetCfgRW(() => cc.Remap, new PgmRemap2(MyIdx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
