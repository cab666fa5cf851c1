/*
 * Adds one Ethernet LAN 485 V9 config. It binds three global settings to PgmGlobal by offset and
 * value type, the receive address to PgmRxAddr, and nine transmit addresses to PgmTxAddr.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
  public class CfgCreatorEthernetSwitch
    : CfgCreator
  {
    public override List<BaseConfig> GetConfigs()
    {
      List<BaseConfig> lbc = base.GetConfigs();
      lbc.Add(new EthernetLan485V9Config());
      return lbc;
    }

    protected override void SetConfigRW(BaseConfig c)
    {
      if (c.GetType().Equals(typeof(EthernetLan485V9Config)))
      {
        EthernetLan485V9Config cc = (EthernetLan485V9Config)c;
        // SegmentId is an Int32 at offset 4; the two Boolean flags sit at offsets 6 and 7.
        SetCfgRW(() => cc.SegmentId, new PgmGlobal(4, typeof(Int32)));
        SetCfgRW(() => cc.RingIoCompatibility, new PgmGlobal(6, typeof(Boolean)));
        SetCfgRW(() => cc.EnableVoltageTx, new PgmGlobal(7, typeof(Boolean)));

        SetCfgRW(() => cc.RxAddr, new PgmRxAddr());
        // The transmit slots are zero-based, so the property number minus one gives the slot:
        // TxAddr1 is slot 0 and TxAddr9 is slot 8.
        SetCfgRW(() => cc.TxAddr1, new PgmTxAddr(0));
        SetCfgRW(() => cc.TxAddr2, new PgmTxAddr(1));
        SetCfgRW(() => cc.TxAddr3, new PgmTxAddr(2));
        SetCfgRW(() => cc.TxAddr4, new PgmTxAddr(3));
        SetCfgRW(() => cc.TxAddr5, new PgmTxAddr(4));
        SetCfgRW(() => cc.TxAddr6, new PgmTxAddr(5));
        SetCfgRW(() => cc.TxAddr7, new PgmTxAddr(6));
        SetCfgRW(() => cc.TxAddr8, new PgmTxAddr(7));
        SetCfgRW(() => cc.TxAddr9, new PgmTxAddr(8));
      }
      else
        base.SetConfigRW(c);
    }
  }
}
