/*
 * Extends the base configuration list with an EthernetMiniLan485V26Config, then binds each of its
 * properties to the device accessor that reads and writes it. Any other config object passes
 * unchanged to the base creator, so the base keeps handling the configs it already knows.
 */
using System;
using System.Collections.Generic;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class CfgCreatorEthernetLanMiniV26 : CfgCreator
	{
		public override List<BaseConfig> GetConfigs()
		{
			List<BaseConfig> bc = base.GetConfigs();
			bc.Add(new EthernetMiniLan485V26Config());
			return bc;
		}

		protected override void SetConfigRW(BaseConfig c)
		{
		    // The match is on the exact runtime type, so a subclass of EthernetMiniLan485V26Config
		    // fails this test and is handed to the base creator instead.
		    if (c.GetType().Equals(typeof(EthernetMiniLan485V26Config)))
			{
				EthernetMiniLan485V26Config ec = (EthernetMiniLan485V26Config)c;						
			    SetCfgRW(() => ec.SegmentId, new PgmGlobal(4, typeof(int)));
			    SetCfgRW(() => ec.RingIoCompatibility, new PgmGlobal(6, typeof(bool)));
			    SetCfgRW(() => ec.EnableVoltageTx, new PgmGlobal(7, typeof(bool)));
				SetCfgRW(() => ec.RxAddr, new PgmRxAddr());
				// The nine transmit addresses use PgmTxAddr indices 0 through 8, so TxAddr1 uses
				// index 0 and TxAddr9 uses index 8.
				SetCfgRW(() => ec.TxAddr1, new PgmTxAddr(0));
				SetCfgRW(() => ec.TxAddr2, new PgmTxAddr(1));
				SetCfgRW(() => ec.TxAddr3, new PgmTxAddr(2));
				SetCfgRW(() => ec.TxAddr4, new PgmTxAddr(3));
				SetCfgRW(() => ec.TxAddr5, new PgmTxAddr(4));
				SetCfgRW(() => ec.TxAddr6, new PgmTxAddr(5));
				SetCfgRW(() => ec.TxAddr7, new PgmTxAddr(6));
				SetCfgRW(() => ec.TxAddr8, new PgmTxAddr(7));
				SetCfgRW(() => ec.TxAddr9, new PgmTxAddr(8));
				SetCfgRW(() => ec.TcpPortBus, new PgmTcpPort(0));
				SetCfgRW(() => ec.TcpClientPort, new PgmTcpClient(0));
				SetCfgRW(() => ec.TcpClientIp, new PgmTcpClient(1));
			}
            else
                base.SetConfigRW(c);
		}
	}
}
