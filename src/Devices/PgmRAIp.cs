/*
 * Reads or writes one setting chosen by DataOffset, with DataOffset2 passed along, using 0x71 for
 * reads and 0x70 for writes, each followed by 0x61.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class PgmRAIp : PgmProtocol
    {
        protected int DataOffset;
        protected int DataOffset2;

        public PgmRAIp(int d, int d2)
        {
            DataOffset = d;
            DataOffset2 = d2;
        }

        protected override object ReadObject()
        {
            List<byte> pol = new List<byte>();
            pol.Add(0x71);
            pol.Add(0x61);
            pol.Add((byte)DataOffset);
            pol.Add((byte)DataOffset2);
            Con.ExchangePacket(pol);

            // DataOffset 1 gives a bool from reply byte 1, DataOffset 2 gives an IpAddr from bytes
            // 1..4, and any other value gives null.
            switch (DataOffset)
            {
                case 1: if (pol[1] > 0) { return true; } else { return false; }
                case 2:
                    byte[] addr = new byte[4];
                    for (int i = 0; i < 4; i++)
                    {
                        addr[i] = pol[1 + i];
                    }
                    IpAddr ip = new IpAddr(addr);
                    return ip;
                default: return null;
            }
        }

        protected override void WriteObject(object o)
        {
            List<byte> pol = new List<byte>();
            pol.Add(0x70);
            pol.Add(0x61);
            pol.Add((byte)DataOffset);
            pol.Add((byte)DataOffset2);

            switch (DataOffset)
            {
                case 1:
                    int aa = (bool)o ? 1 : 0;
                    pol.Add((byte)aa);
                    break;
                case 2:
                    IpAddr addr = (IpAddr)o;
                    byte[] b = addr.AddrBytes;
                    for (int i = 0; i < 4; i++)
                    {
                        byte z = b[i];
                        pol.Add((byte)z);
                    }
                    break;
                // For any other DataOffset, nothing is sent at all.
                default: return;
            }
            while (pol.Count < 8) pol.Add(0);
            Con.ExchangePacket(pol);
        }
    }
}
