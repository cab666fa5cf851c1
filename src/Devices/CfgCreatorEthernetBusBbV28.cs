/*
 * Adds one Ethernet bus config tagged with this creator's index, then binds its segment, TCP port
 * and IP address properties to per-index programmers. Other configs go to the CfgCreatorIndex
 * binding.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorEthernetBusBbV28 : CfgCreatorIndex
    {
        public CfgCreatorEthernetBusBbV28(int idx) : base(idx)
        { }
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> ret = base.GetConfigs();
            EthernetBbBusV28Config cc = new EthernetBbBusV28Config();
            // The config carries the same Idx that its programmers receive below, so the two stay
            // paired.
            cc.Index = Idx;
            ret.Add(cc);
            return ret;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EthernetBbBusV28Config)))
            {
                EthernetBbBusV28Config cc = (EthernetBbBusV28Config)c;
                // Scalar fields use PgmEthBb with selectors 0 and 3.
                SetCfgRW(() => cc.SegmentId, new PgmEthBb(Idx, 0));
                SetCfgRW(() => cc.TcpPortBus, new PgmEthBb(Idx, 3));

                // Address fields use PgmEthIpBb. RxAddr takes selector 16, and the four transmit
                // addresses take the consecutive selectors 32 to 35.
                SetCfgRW(() => cc.RxAddr, new PgmEthIpBb(Idx, 16));
                SetCfgRW(() => cc.TxAddr1, new PgmEthIpBb(Idx, 32));
                SetCfgRW(() => cc.TxAddr2, new PgmEthIpBb(Idx, 33));
                SetCfgRW(() => cc.TxAddr3, new PgmEthIpBb(Idx, 34));
                SetCfgRW(() => cc.TxAddr4, new PgmEthIpBb(Idx, 35));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }

}
