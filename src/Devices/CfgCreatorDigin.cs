/*
 * Creates one digital input config. While binding, it gives the config this creator's index and
 * name, binds the label to PgmString16 field 1, and binds negation and minimum pulse duration to
 * PgmInputConfig.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorDigin : CfgCreator
    {
        public int MyIdx;
        public String MyName;

        public CfgCreatorDigin(int idx, String n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> a = base.GetConfigs();

            a.Add(new InputDigConfig());

            return a;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(InputDigConfig)))
            {
                var cc = (InputDigConfig)c;

                cc.Index = MyIdx;
                cc.DigName = MyName;

                SetCfgRW(() => cc.Label, new PgmString16(1, MyIdx));
                // Negation and PulseDurationMin differ only in the first argument (0 and 1); both
                // pass this input's index and 0x70.
                SetCfgRW(() => cc.Negation, new PgmInputConfig(0, 0, MyIdx, 0x70));
                SetCfgRW(() => cc.PulseDurationMin, new PgmInputConfig(1, 0, MyIdx, 0x70));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
