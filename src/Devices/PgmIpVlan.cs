/*
 * Reads and writes one of three IP VLAN settings, selected by DataOffset. A read sends 0x6b
 * followed by the offset and decodes the reply by offset. A write sends 0x6a, the offset and the
 * encoded value in one exchange.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmIpVlan : PgmProtocol
    {
        /// <summary>
        /// The offset is cast to a byte in every request. It is also the key of both decode
        /// switches, so only 1, 2 and 3 carry a value.
        /// </summary>
        protected int DataOffset = 0;

        public PgmIpVlan(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> packet = new List<byte>();

            packet.Add((byte)0x6b);  // 'k'
            packet.Add((byte)DataOffset);

            this.Con.ExchangePacket(packet);

            // Offset 1 gives a bool (any nonzero byte 1 is true). Offset 2 gives a big-endian
            // 16-bit int from bytes 1 and 2, for example 0x01, 0x2C gives 300. Offset 3 gives byte
            // 1 alone. Any other offset returns null.
            switch (DataOffset)
            {
                case 1:
                    if (packet[1] > 0)
                        return true;
                    else
                        return false;
                case 2:
                    int a = ((packet[1] << 8) | packet[2]);
                    return a;
                case 3:
                    int b = (packet[1]);
                    return b;
            }
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> packet = new List<byte>();

            packet.Add((byte)0x6a);  // 'j'
            packet.Add((byte)DataOffset);

            // The value o must be a bool for offset 1 and an int for offsets 2 and 3, or the
            // unboxing cast throws. Byte casts keep only the low 16 bits for offset 2 and the low
            // 8 bits for offset 3. Other offsets send just the two header bytes.
            switch (DataOffset)
            {
                case 1:
                    int false_true = (bool)o ? 1 : 0;
                    packet.Add((byte)false_true);
                    break;
                case 2:
                    int a = (int)o;
                    int aa = a >> 8;
                    int bb = a & 0xff;
                    packet.Add((byte)aa);
                    packet.Add((byte)bb);
                    break;
                case 3:
                    int b = (int)o;
                    packet.Add((byte)b);
                    break;
            }

            this.Con.ExchangePacket(packet);
        }
    }
}
