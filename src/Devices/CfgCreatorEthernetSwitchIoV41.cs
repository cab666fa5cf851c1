/*
 * Adds one I/O V41 Ethernet switch config. It binds the receive I/O address to PgmRxAddr25 and
 * five transmit I/O addresses to PgmTxAddr25, all with first argument 2.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorEthernetSwitchIoV41 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            List<BaseConfig> list = base.GetConfigs();

            list.Add(new EthernetSwitchIoV41Config());
            return list;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            if (c.GetType().Equals(typeof(EthernetSwitchIoV41Config)))
            {
                EthernetSwitchIoV41Config cc = (EthernetSwitchIoV41Config)c;
                SetCfgRW(() => cc.RxIoAddr, new PgmRxAddr25(2));
                // The second argument is the zero-based slot, so TxIoAddr1 to TxIoAddr5 use 0 to
                // 4.
                SetCfgRW(() => cc.TxIoAddr1, new PgmTxAddr25(2, 0));
                SetCfgRW(() => cc.TxIoAddr2, new PgmTxAddr25(2, 1));
                SetCfgRW(() => cc.TxIoAddr3, new PgmTxAddr25(2, 2));
                SetCfgRW(() => cc.TxIoAddr4, new PgmTxAddr25(2, 3));
                SetCfgRW(() => cc.TxIoAddr5, new PgmTxAddr25(2, 4));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
