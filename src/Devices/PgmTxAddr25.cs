/*
 * Reads and writes one four-byte IpAddr over the device connection. A read sends Addr + 1 (0x79),
 * What and DataOffset and takes the address from reply bytes 1 to 4. A write sends 0x78, What,
 * DataOffset and the four address bytes.
 */
using System.Collections.Generic;
namespace Rensatix.Devices
{
    public class PgmTxAddr25 : PgmProtocol
    {
        protected int What;
        protected int DataOffset;
        protected int Addr = 0x78;

        public PgmTxAddr25(int w, int ofs)
        {
            What = w;
            DataOffset = ofs;
        }

        protected override object ReadObject()
        {
            List<byte> b = new List<byte>();

            b.Add((byte)(Addr + 1));
            b.Add((byte)What);
            b.Add((byte)DataOffset);

            Con.ExchangePacket(b);

            byte[] d = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                d[i] = b[1 + i];
            }

            // Reply bytes 1 to 4 become address bytes 0 to 3 in the same order.
            IpAddr ipa = new IpAddr(d);
            return ipa;
        }

        protected override void WriteObject(object o)
        {
            IpAddr ipa = (IpAddr)o;

            List<byte> b = new List<byte>();

            b.Add((byte)Addr);
            b.Add((byte)What);
            b.Add((byte)DataOffset);

            byte[] d = ipa.AddrBytes;

            // AddrBytes must hold at least four bytes; only the first four are sent.
            for (int i = 0; i < 4; i++)
            {
                byte x = d[i];
                b.Add(x);
            }
            Con.ExchangePacket(b);
        }

    }
}
