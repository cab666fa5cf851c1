/*
 * Creator for one trap destination entry. The constructor stores an index and a name, and
 * SetConfigRW stamps both onto the DstIpTrapConfig and passes the index to each PgmTrapDst16
 * binding.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorTrapDst16 : CfgCreator
    {
        public CfgCreatorTrapDst16(int idx, string n)
            : base()
        {
            MyIdx = idx; MyName = n;
        }

        /// <summary>
        /// These fields are public and mutable, so the values used are those current when
        /// SetConfigRW runs, not when the creator was built.
        /// </summary>
        public int MyIdx;
        public string MyName;

        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            // The config added here has no Index or TrapName yet; they are set only when
            // SetConfigRW handles it.
            l.Add(new DstIpTrapConfig());
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(DstIpTrapConfig)))
            {
                DstIpTrapConfig cc = (DstIpTrapConfig)c;
                cc.Index = MyIdx;
                cc.TrapName = MyName;

                SetCfgRW(() => cc.Enabled, new PgmTrapDst16(1, MyIdx));
                SetCfgRW(() => cc.DstIp, new PgmTrapDst16(2, MyIdx));
                SetCfgRW(() => cc.DstPort, new PgmTrapDst16(3, MyIdx));// 0x0003
                SetCfgRW(() => cc.Username, new PgmTrapDst16(4, MyIdx));//0x0004


            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
