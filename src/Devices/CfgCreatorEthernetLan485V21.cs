/*
 * Adds the V21 Ethernet config to the base config list and binds each of its properties to a
 * programming object. Three settings use global codes 0x4, 0x6 and 0x7 under the ETHR command
 * group. The receive address uses base 0x46, and nine transmit slots share base 0x48. TcpPortBus
 * is bound last. Every other config type goes to the base creator.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class CfgCreatorEthernetLan485V21 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            var ary = base.GetConfigs();
            // 独自に追加したコンフィグ
            ary.Add(new EthernetLan485V21Config());
            return ary;
        }

        protected override void SetConfigRW(BaseConfig c)
        {
            // The type test is an exact match, so subclasses of EthernetLan485V21Config are bound
            // by the base creator instead.
            if (c.GetType().Equals(typeof(EthernetLan485V21Config)))
            {
                var cc = (EthernetLan485V21Config)c;
                //通常のコンフィグに入れないコンポーネント
                SetCfgRW(() => cc.SegmentId, new PgmGlobal(0x4, typeof(int), (int)DevGlobalCmd.ETHR));
                SetCfgRW(() => cc.RingIoCompatibility, new PgmGlobal(0x6, typeof(bool), (int)DevGlobalCmd.ETHR));
                SetCfgRW(() => cc.EnableVoltageTx, new PgmGlobal(0x7, typeof(bool), (int)DevGlobalCmd.ETHR));

                SetCfgRW(() => cc.RxAddr, new PgmRxAddr(0x46));
                // Transmit slots are numbered from 0 against the same base 0x48, so TxAddr1 is
                // slot 0 and TxAddr9 is slot 8.
                SetCfgRW(() => cc.TxAddr1, new PgmTxAddr(0, 0x48));
                SetCfgRW(() => cc.TxAddr2, new PgmTxAddr(1, 0x48));
                SetCfgRW(() => cc.TxAddr3, new PgmTxAddr(2, 0x48));
                SetCfgRW(() => cc.TxAddr4, new PgmTxAddr(3, 0x48));
                SetCfgRW(() => cc.TxAddr5, new PgmTxAddr(4, 0x48));
                SetCfgRW(() => cc.TxAddr6, new PgmTxAddr(5, 0x48));
                SetCfgRW(() => cc.TxAddr7, new PgmTxAddr(6, 0x48));
                SetCfgRW(() => cc.TxAddr8, new PgmTxAddr(7, 0x48));
                SetCfgRW(() => cc.TxAddr9, new PgmTxAddr(8, 0x48));
                // TcpPortBus is bound with index 0; the V9 creator has no such binding.
                SetCfgRW(() => cc.TcpPortBus, new PgmTcpPort(0));
            }
            else
            {
                base.SetConfigRW(c);
            }
        }
    }
}
