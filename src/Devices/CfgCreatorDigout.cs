/*
 * Creates one digital output config. While binding, it gives the config this creator's index and
 * name, binds its label to PgmString16 field 2, and binds its switching settings to
 * PgmOutputConfig at the same index.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorDigout : CfgCreator
    {
        public int MyIdx;
        public String MyName;

        public CfgCreatorDigout(int idx, String n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new OutputDigConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(OutputDigConfig)))
            {
                var cc = (OutputDigConfig)c;

                cc.Index = MyIdx;
                cc.DigName = MyName;

                SetCfgRW(() => cc.Label, new PgmString16(2, MyIdx));
                // Negation, ValueOverride and Override share the first three arguments and differ
                // only in the last one (0, 1, 2).
                SetCfgRW(() => cc.Negation, new PgmOutputConfig(0, 0, MyIdx, 0));
                SetCfgRW(() => cc.ValueOverride, new PgmOutputConfig(0, 0, MyIdx, 1));
                SetCfgRW(() => cc.Override, new PgmOutputConfig(0, 0, MyIdx, 2));
                // PulseDuration uses first argument 1 with last argument 0, so it does not collide
                // with Negation, which uses 0 and 0.
                SetCfgRW(() => cc.PulseDuration, new PgmOutputConfig(1, 0, MyIdx, 0));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
