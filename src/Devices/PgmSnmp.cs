/*
 * Translates between SnmpConfigVersion and the byte the device uses for it, with What selecting
 * the item in both directions.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    // SNMP mode of the device: read 35 w -> 00 v, write 34 w v (v: 2 = SNMPv2c, 3 = SNMPv3)
    public class PgmSnmp : PgmProtocol
    {
        protected int What;

        public PgmSnmp(int w)
        {
            What = w;
        }

        protected override object ReadObject()
        {
            List<byte> rx = new List<byte>();
            rx.Add(0x35);
            rx.Add((byte)What);
            Con.ExchangePacket(rx);

            // Any reply value other than 3, including 2 or 0, reads as Ver2.
            if (rx[1] == 3) return SnmpConfigVersion.Ver3;
            return SnmpConfigVersion.Ver2;
        }

        protected override void WriteObject(object o)
        {
            List<byte> tx = new List<byte>();
            tx.Add(0x34);
            tx.Add((byte)What);
            switch ((SnmpConfigVersion)o)
            {
                case SnmpConfigVersion.Ver3: tx.Add(3); break;
                // Every version except Ver3 is written as 2.
                default: tx.Add(2); break;
            }
            Con.ExchangePacket(tx);
        }
    }
}
