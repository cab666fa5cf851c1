/*
 * Reads and writes a 4-byte IpAddr in a device register block over Con. ReadObject sends a
 * two-byte request and reads the reply back from the same list. WriteObject sends the address
 * bytes after a two-byte header. The two directions use adjacent first bytes: Addr + 1 for reading
 * and Addr for writing.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmTxAddr : PgmProtocol
    {
        protected int DataOffset;
        protected int Addr;

        /// <summary>
        /// Uses 0x78 as the address byte when only the offset is given.
        /// </summary>
        public PgmTxAddr(int ofst)
            : this(ofst, 0x78)
        {
        }

        public PgmTxAddr(int ofst, int addr)
        {
            DataOffset = ofst;
            Addr = addr;
        }

        protected override object ReadObject()
        {
            List<Byte> pckt = new List<Byte>();
            pckt.Add((byte)(Addr + 1));
            pckt.Add((byte)DataOffset);

            // The reply is read from pckt after this call, so ExchangePacket must replace the list
            // contents in place. The list needs at least five entries afterwards, or the indexing
            // below throws.
            Con.ExchangePacket(pckt);

            Byte[] data = new Byte[4];
            for (int i = 0; i < 4; i++)
            {
                // Byte 0 of the reply is skipped, so reply bytes 1 to 4 become the address.
                data[i] = pckt[i + 1];
            }

            IpAddr ip = new IpAddr(data);

            return ip;
        }

        protected override void WriteObject(object o)
        {
            IpAddr ip = (IpAddr)o;

            List<Byte> pckt = new List<Byte>();
            // The write frame is Addr, DataOffset, then the four address bytes, six bytes in all.
            pckt.Add((Byte)Addr);
            pckt.Add((Byte)DataOffset);

            Byte[] ipBytes = ip.AddrBytes;

            for (int i = 0; i < 4; i++)
            {
                Byte b = ipBytes[i];

                pckt.Add(b);
            }

            Con.ExchangePacket(pckt);
        }
    }
}
