/*
 * Reads a 16-bit value given in tenths with command 0x49 and returns it as a decimal, or null for
 * an unsupported Idx.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmSupply16 : PgmProtocol
    {
        private int Idx;

        public PgmSupply16(int idx)
        {
            Idx = idx;
        }

        protected override object ReadObject()
        {
            List<byte> sb = new List<byte>();
            sb.Add((byte)0x49);
            // Bit 4 of Idx chooses the request byte: Idx 0x20 sends 0x10, and Idx 0x10 sends 0x11.
            sb.Add((byte)(0x10+((Idx >> 4) & 0x01)));
            Con.ExchangePacket(sb);
            // Only a high nibble of 0x10 or 0x20 yields a value; for example, reply bytes 0x01 and
            // 0xF4 give 500, returned as 50.0. Other Idx values return null after the exchange.
            int ch = ( (Idx & 0xF0));
            switch ( ch )
            {
                case 0x10:
                case 0x20:
                    int code = (sb[1] << 8) + sb[2];
                    decimal d = (decimal)code;
                    d /= 10;
                    return d;
            }
            return null;
        }
    }
}
