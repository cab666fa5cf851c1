/*
 * Extends the base creator's config list with separate bus and IO configs for the V25 Ethernet
 * switch, and binds each of their properties to a programming item. SetConfigRW picks a branch by
 * exact runtime type. The combined config gets both channels, the globals and the TCP port. The
 * bus config gets channel 1 and the TCP port, and the IO config gets channel 2 and the globals.
 * Any other type goes to the base.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class CfgCreatorEthernetSwitchBusIoV25 : CfgCreator
    {
        public override List<BaseConfig> GetConfigs()
        {
            // Starting from the base list keeps the base creator's configs, and the two new ones
            // are appended after them.
            var lstBaseConfigs = base.GetConfigs();
            lstBaseConfigs.Add(new EthernetSwitchBusV25Config());
            lstBaseConfigs.Add(new EthernetSwitchIoV25Config());
            return lstBaseConfigs;
        }
        protected override void SetConfigRW(BaseConfig c)
        {
            // This is an exact type comparison, not "is", so a subclass of any of these configs
            // matches no branch and falls through to the base handler.
            if (c.GetType().Equals(typeof(EthernetSwitchV25Config)))
            {
                EthernetSwitchV25Config cc = (EthernetSwitchV25Config)c;
                // Each global is bound by its PgmGlobalID and the value type it carries: int for
                // the segment, bool for the two flags.
                this.SetCfgRW(() => cc.SegmentId, new PgmGlobal((int)PgmGlobalID.SegmentId, typeof(int)));
                this.SetCfgRW(() => cc.RingIoCompatibility, new PgmGlobal((int)PgmGlobalID.RingCompatibility, typeof(bool)));
                this.SetCfgRW(() => cc.EnableVoltageTx, new PgmGlobal((int)PgmGlobalID.VoltageTx, typeof(bool)));

                // The argument selects the channel, 1 for bus and 2 for IO, and all three branches
                // use it the same way.
                this.SetCfgRW(() => cc.RxBusAddr, new PgmRxAddr25(1));
                this.SetCfgRW(() => cc.RxIoAddr, new PgmRxAddr25(2));
                // The second argument is a zero-based slot, so TxBusAddr1 to TxBusAddr5 map to
                // slots 0 to 4 on channel 1.
                this.SetCfgRW(() => cc.TxBusAddr1, new PgmTxAddr25(1, 0));
                this.SetCfgRW(() => cc.TxBusAddr2, new PgmTxAddr25(1, 1));
                this.SetCfgRW(() => cc.TxBusAddr3, new PgmTxAddr25(1, 2));
                this.SetCfgRW(() => cc.TxBusAddr4, new PgmTxAddr25(1, 3));
                this.SetCfgRW(() => cc.TxBusAddr5, new PgmTxAddr25(1, 4));
                this.SetCfgRW(() => cc.TxIoAddr1, new PgmTxAddr25(2, 0));
                this.SetCfgRW(() => cc.TxIoAddr2, new PgmTxAddr25(2, 1));
                this.SetCfgRW(() => cc.TxIoAddr3, new PgmTxAddr25(2, 2));
                this.SetCfgRW(() => cc.TxIoAddr4, new PgmTxAddr25(2, 3));
                this.SetCfgRW(() => cc.TxIoAddr5, new PgmTxAddr25(2, 4));
                // Only the combined and bus configs bind a TCP port, both with argument 0.
                this.SetCfgRW(() => cc.TcpPortBus, new PgmTcpPort(0));
            }
            else if (c.GetType().Equals(typeof(EthernetSwitchBusV25Config)))
            {
                EthernetSwitchBusV25Config cc = (EthernetSwitchBusV25Config)c;
                this.SetCfgRW(() => cc.RxBusAddr, new PgmRxAddr25(1));
                this.SetCfgRW(() => cc.TxBusAddr1, new PgmTxAddr25(1, 0));
                this.SetCfgRW(() => cc.TxBusAddr2, new PgmTxAddr25(1, 1));
                this.SetCfgRW(() => cc.TxBusAddr3, new PgmTxAddr25(1, 2));
                this.SetCfgRW(() => cc.TxBusAddr4, new PgmTxAddr25(1, 3));
                this.SetCfgRW(() => cc.TxBusAddr5, new PgmTxAddr25(1, 4));
                this.SetCfgRW(() => cc.TcpPortBus, new PgmTcpPort(0));
            }
            else if (c.GetType().Equals(typeof(EthernetSwitchIoV25Config)))
            {
                EthernetSwitchIoV25Config cc = (EthernetSwitchIoV25Config)c;
                this.SetCfgRW(() => cc.SegmentId, new PgmGlobal((int)PgmGlobalID.SegmentId, typeof(int)));
                this.SetCfgRW(() => cc.RingIoCompatibility, new PgmGlobal((int)PgmGlobalID.RingCompatibility, typeof(bool)));
                this.SetCfgRW(() => cc.EnableVoltageTx, new PgmGlobal((int)PgmGlobalID.VoltageTx, typeof(bool)));
                this.SetCfgRW(() => cc.RxIoAddr, new PgmRxAddr25(2));
                this.SetCfgRW(() => cc.TxIoAddr1, new PgmTxAddr25(2, 0));
                this.SetCfgRW(() => cc.TxIoAddr2, new PgmTxAddr25(2, 1));
                this.SetCfgRW(() => cc.TxIoAddr3, new PgmTxAddr25(2, 2));
                this.SetCfgRW(() => cc.TxIoAddr4, new PgmTxAddr25(2, 3));
                this.SetCfgRW(() => cc.TxIoAddr5, new PgmTxAddr25(2, 4));
            }
            else
                base.SetConfigRW(c);
        }
    }
}
