/*
 * Reads or writes a four-byte IP address under command base 118, with What choosing which address.
 * A read sends 119 and What, then builds an IpAddr from reply bytes 1 to 4. A write sends 118,
 * What and the four address bytes.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmRxAddr25 : PgmProtocol
    {
        protected int What;

        protected int Addr = 118;

        public PgmRxAddr25(int w)
        {            
            What = w;
        }

        protected override object ReadObject()
        {
            // 0x76 0x00   118 0
            // 0x76 0x01   118 1

            List<byte> b = new List<byte>();

            // A read uses Addr + 1 (119), while the write below uses Addr itself (118).
            b.Add((byte)(Addr + 1));
            b.Add((byte)What);

            this.Con.ExchangePacket(b);

            Byte[] ab = new Byte[4];

            for (Int32 i = 0; i < 4; i++)
            {
                // Reply byte 0 is skipped; bytes 1 to 4 are the address, in order.
                ab[i] = b[1 + i];
            }

            IpAddr a = new IpAddr(ab);

            return a;
        }

        protected override void WriteObject(object o)
        {
            // 0x76 0x00   118 0
            // 0x76 0x01   118 1

            IpAddr i = (IpAddr)o;

            List<byte> b = new List<byte>();

            b.Add((byte)(Addr + 0));
            b.Add((byte)What);

            // Only the first four bytes of AddrBytes are sent, and an array shorter than four
            // makes the loop throw.
            Byte[] ab = i.AddrBytes;

            for (Int32 c = 0; c < 4; c++)
            {
                Byte bb = ab[c];
                b.Add(bb);
            }

            this.Con.ExchangePacket(b);
        }
    }
}
