/*
 * Picks which general Selrovo V50 config to emit from the two bus flags given to the constructor,
 * then binds the fields that variant carries. GetConfigs adds exactly one of four types.
 * SetConfigRW pairs EnabledBUS1 with PgmSelrovo(1, 0), EnabledBUS2 with PgmSelrovo(1, 1) and
 * SyslogEnabled with PgmSelrovo(3), but only for the variants that declare them.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorSelrovoV50 : CfgCreator
    {
        bool bus1;
        bool bus2;

        public CfgCreatorSelrovoV50(bool Bus1Used,bool Bus2Used)
        {
            bus1 = Bus1Used;
            bus2 = Bus2Used;
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> data= base.GetConfigs();
            SelrovoGeneralV50Config c=null;
            // Both flags set selects the Bus12 type. For example, bus1 true and bus2 false yields
            // SelrovoGeneralV50ConfigBus1, and both false yields the plain
            // SelrovoGeneralV50Config.
            if (bus1 && bus2)
            {
                c= new SelrovoGeneralV50ConfigBus12();
            }
            else if(bus1)
            {
                c = new SelrovoGeneralV50ConfigBus1();
            }
            else if (bus2)
            {
                c = new SelrovoGeneralV50ConfigBus2();
            }
            else
            {
                c = new SelrovoGeneralV50Config();
            }

            data.Add(c);
            return data;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The plain SelrovoGeneralV50Config matches none of these exact-type tests, so only
            // the base creator binds it. The Bus1 instance from the example gets just EnabledBUS1
            // and SyslogEnabled.
            if (c.GetType().Equals(typeof(SelrovoGeneralV50ConfigBus12)))
            {
                SelrovoGeneralV50ConfigBus12 cc = (SelrovoGeneralV50ConfigBus12)c;
                SetCfgRW(() => cc.EnabledBUS1, new PgmSelrovo(1, 0));
                SetCfgRW(() => cc.EnabledBUS2, new PgmSelrovo(1, 1));
                SetCfgRW(() => cc.SyslogEnabled, new PgmSelrovo(3));
            }
            else if (c.GetType().Equals(typeof(SelrovoGeneralV50ConfigBus1)))
            {
                SelrovoGeneralV50ConfigBus1 cc = (SelrovoGeneralV50ConfigBus1)c;
                SetCfgRW(() => cc.EnabledBUS1, new PgmSelrovo(1, 0));
                SetCfgRW(() => cc.SyslogEnabled, new PgmSelrovo(3));
            }
            else if (c.GetType().Equals(typeof(SelrovoGeneralV50ConfigBus2)))
            {
                SelrovoGeneralV50ConfigBus2 cc = (SelrovoGeneralV50ConfigBus2)c;
                SetCfgRW(() => cc.EnabledBUS2, new PgmSelrovo(1, 1));
                SetCfgRW(() => cc.SyslogEnabled, new PgmSelrovo(3));
            }
            else base.SetConfigRW(c);
        }
    }
}
