/*
 * Creator for one indexed Ethernet config: the index passed to the constructor goes to the
 * CfgCreatorIndex base and is read back as Idx.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorEthernetMiniLan232V31 : CfgCreatorIndex
    {
        public CfgCreatorEthernetMiniLan232V31(int idx)
            : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            var l = base.GetConfigs();

            EthernetMiniLan232V31Config c = new EthernetMiniLan232V31Config();
            // Setting Index at creation and passing the same Idx to every PgmEthSNMP below keeps
            // the config and its bindings on one index.
            c.Index = Idx;
            l.Add(c);
            return l;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EthernetMiniLan232V31Config)))
            {
                EthernetMiniLan232V31Config cc = (EthernetMiniLan232V31Config)c;

                SetCfgRW(() => cc.TcpPortBus, new PgmEthSNMP(typeof(int), 2, Idx));
                SetCfgRW(() => cc.TcpClientPort, new PgmEthSNMP(typeof(int), 3, Idx));
                // TcpClientIp is read and written as IpAddr, and the other two properties as int.
                SetCfgRW(() => cc.TcpClientIp, new PgmEthSNMP(typeof(IpAddr), 4, Idx));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
