/*
 * Builds an EthernetSwitchV25Config and binds its properties to program objects. Global settings
 * are bound by number and type, receive and transmit addresses through address objects, and the
 * bus TCP port through PgmTcpPort. The creator takes no index, so the config it adds is given no
 * Index.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Rensatix.Devices
{
    public class   CfgCreatorEthernetSwitchV25:CfgCreator
    {
      
          public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> configs = base.GetConfigs();
            configs.Add(new EthernetSwitchV25Config());
            return configs;
        }

          protected override void SetConfigRW(BaseConfig c)
          {
              if (c.GetType().Equals(typeof(EthernetSwitchV25Config)))
              {
                  EthernetSwitchV25Config cc = (EthernetSwitchV25Config)c;
                  // PgmGlobal takes a number and the property's value type: int for SegmentId and
                  // bool for the two flags.
                  SetCfgRW(() => cc.SegmentId, new PgmGlobal(4, typeof(int)));
                  SetCfgRW(() => cc.RingIoCompatibility, new PgmGlobal(6, typeof(bool)));
                  SetCfgRW(() => cc.EnableVoltageTx, new PgmGlobal(7, typeof(bool)));
                  // PgmRxAddr25 and PgmTxAddr25 take 1 as their first argument for the bus
                  // addresses and 2 for the IO addresses.
                  SetCfgRW(() => cc.RxBusAddr, new PgmRxAddr25(1));
                  SetCfgRW(() => cc.RxIoAddr, new PgmRxAddr25(2));
                  // The second PgmTxAddr25 argument runs 0 to 4 across slots 1 to 5, so TxIoAddr3
                  // becomes PgmTxAddr25(2, 2).
                  SetCfgRW(() => cc.TxBusAddr1, new PgmTxAddr25(1, 0));
                  SetCfgRW(() => cc.TxBusAddr2, new PgmTxAddr25(1, 1));
                  SetCfgRW(() => cc.TxBusAddr3, new PgmTxAddr25(1, 2));
                  SetCfgRW(() => cc.TxBusAddr4, new PgmTxAddr25(1, 3));
                  SetCfgRW(() => cc.TxBusAddr5, new PgmTxAddr25(1, 4));
                  SetCfgRW(() => cc.TxIoAddr1, new PgmTxAddr25(2, 0));
                  SetCfgRW(() => cc.TxIoAddr2, new PgmTxAddr25(2, 1));
                  SetCfgRW(() => cc.TxIoAddr3, new PgmTxAddr25(2, 2));
                  SetCfgRW(() => cc.TxIoAddr4, new PgmTxAddr25(2, 3));
                  SetCfgRW(() => cc.TxIoAddr5, new PgmTxAddr25(2, 4));
                  SetCfgRW(() => cc.TcpPortBus, new PgmTcpPort(0));
              }
              else
                  base.SetConfigRW(c);
          }
    }
}
