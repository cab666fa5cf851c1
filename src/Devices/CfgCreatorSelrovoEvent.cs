/*
 * Creates the config for one Selrovo event table row, identified by index and name. GetConfigs
 * appends a SelrovoEventTableConfig. SetConfigRW stamps that config with the stored index and name
 * and binds IdDev, Reg and Bit to PgmSelrovoEvent protocols for the same row.
 */
using System;
using System.Collections.Generic;
using Rensatix.Devices;

namespace Rensatix.Devices
{
    public class CfgCreatorSelrovoEvent : CfgCreator
    {
        public int MyIdx;
        public string MyName;

        public CfgCreatorSelrovoEvent(int idx, string n)
        {
            MyIdx = idx;
            MyName = n;
        }

        public override List<BaseConfig> GetConfigs()
        {
            var lcs = base.GetConfigs();

            lcs.Add(new SelrovoEventTableConfig());

            return lcs;
        }


        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(SelrovoEventTableConfig)))
            {
                var cc = (SelrovoEventTableConfig)c;
                cc.Index = MyIdx;
                cc.SelrovoName = MyName;
                SetCfgRW(() => cc.IdDev, new PgmSelrovoEvent(2, MyIdx));
                SetCfgRW(() => cc.Reg, new PgmSelrovoEvent(3, MyIdx));
                SetCfgRW(() => cc.Bit, new PgmSelrovoEvent(4, MyIdx));
            }
            // This runs for every config, including the event table after its bindings, whereas
            // CfgCreatorTrapRing calls the base only for other types.
            base.SetConfigRW(c);
        }
    }
}
