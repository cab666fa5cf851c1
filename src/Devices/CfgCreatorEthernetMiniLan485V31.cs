/*
 * Adds an EthernetMiniLan485V31Config tagged with the creator's Idx to the base config list.
 * SetConfigRW binds that config's TCP and bus address properties to PgmEthSNMP objects. It handles
 * only that exact config type and passes every other config to the base class.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class CfgCreatorEthernetMiniLan485V31 : CfgCreatorIndex
    {
      

        public CfgCreatorEthernetMiniLan485V31(int idx) : base(idx)
        {
        }

        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs = base.GetConfigs();
            EthernetMiniLan485V31Config config = new EthernetMiniLan485V31Config();
            config.Index = Idx;
            configs.Add(config);
            return configs;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // GetType().Equals matches the exact type only, so derived configs go to
            // base.SetConfigRW.
            if (c.GetType().Equals(typeof(EthernetMiniLan485V31Config)))
            {
                EthernetMiniLan485V31Config cc = (EthernetMiniLan485V31Config)c;
                // Each PgmEthSNMP gets the property's value type, a number that differs per
                // property, and Idx. The type passed is int for the ports and IpAddr for the
                // addresses.
                SetCfgRW(() => cc.TcpPortBus, new PgmEthSNMP(typeof(int), 2, Idx));
                SetCfgRW(() => cc.TcpClientPort, new PgmEthSNMP(typeof(int), 3, Idx));
                SetCfgRW(() => cc.TcpClientIp, new PgmEthSNMP(typeof(IpAddr), 4, Idx));
                SetCfgRW(() => cc.RxBusAddr, new PgmEthSNMP(typeof(IpAddr), 10, Idx));
                // The five transmit addresses take consecutive numbers 11 to 15, so TxBusAddr3
                // maps to 13.
                SetCfgRW(() => cc.TxBusAddr1, new PgmEthSNMP(typeof(IpAddr), 11, Idx));
                SetCfgRW(() => cc.TxBusAddr2, new PgmEthSNMP(typeof(IpAddr), 12, Idx));
                SetCfgRW(() => cc.TxBusAddr3, new PgmEthSNMP(typeof(IpAddr), 13, Idx));
                SetCfgRW(() => cc.TxBusAddr4, new PgmEthSNMP(typeof(IpAddr), 14, Idx));
                SetCfgRW(() => cc.TxBusAddr5, new PgmEthSNMP(typeof(IpAddr), 15, Idx));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
