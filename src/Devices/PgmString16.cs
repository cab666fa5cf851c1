/*
 * Reads and writes a 16-character string addressed by two offset bytes. A read sends 0x7D with the
 * offsets and decodes the reply from byte 1 with GetDescription. A write sends 0x7C, the offsets
 * and exactly 16 data bytes.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmString16 : PgmProtocol
    {
        protected int DataOffset;
        protected int DataOffset2;

        public PgmString16(int d, int d2)
        {
            DataOffset = d;
            DataOffset2 = d2;
        }

        protected override object ReadObject()
        {
            List<byte> sb = new List<byte>();
            sb.Add((byte)0x7D);

            sb.Add((byte)DataOffset);
            sb.Add((byte)DataOffset2);

            Con.ExchangePacket(sb);
            string s = PgmProtocol.GetDescription(sb, 1);
            return s;
        }

        protected override void WriteObject(object o)
        {
            List<byte> sb = new List<byte>();
            sb.Add((byte)0x7C);

            sb.Add((byte)DataOffset);
            sb.Add((byte)DataOffset2);

            string str = (string)o;
            // Characters past the 16th are dropped and shorter strings are filled with zero bytes;
            // for example, "ABC" gives A, B, C and 13 zeros, and each char keeps only its low 8
            // bits.
            for (int i = 0; i < 16; i++)
            {
                if (i < str.Length)
                    sb.Add((byte)str[i]);

                else
                    sb.Add(0);
            }

            Con.ExchangePacket(sb);
        }
    }
}
