/*
 * Reads and writes one field of a block addressed by Addr, where What picks the field. Both
 * directions first send 0x53 and the address; the reply is read back from the same list. A write
 * patches the chosen field in that reply, then sends the patched block back under 0x52 and the
 * address.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmIpWatchdogSwitch : PgmProtocol
    {
        protected int Addr;
        protected int What;

        public PgmIpWatchdogSwitch(int adr, int w)
        {
            Addr = adr;
            What = w;
        }

        /// <summary>
        /// What selects the result: 0 gives reply byte 1, 1 gives byte 2, 2 gives an IpAddr from
        /// bytes 3..6, and 3 gives bit 0 of byte 1 as a bool.
        /// </summary>
        protected override object ReadObject()
        {
            List<byte> pol = new List<byte>();
            pol.Add(0x53);
            pol.Add((byte)(Addr & 0xff));

            Con.ExchangePacket(pol);

            switch (What)
            {
                case 0: return (int)pol[1];
                case 1: return (int)pol[2];
                case 2:
                    IpAddr ip = new IpAddr();
                    for (int i = 0; i < 4; i++)
                    {
                        ip.AddrBytes[i] = pol[3 + i];
                    }
                    return ip;
                case 3: return ((pol[1] & 1) > 0);
                default: return null;
            }
        }

        protected override void WriteObject(object o)
        {
            List<byte> pol = new List<byte>();
            pol.Add(0x53);
            pol.Add((byte)(Addr & 0xff));
            Con.ExchangePacket(pol);
            switch (What)
            {
                // Nothing is patched here, so the block is sent back unchanged.
                case 0: break;
                case 1:
                    int val = (int)o;
                    pol[2] = (byte)val;
                    break;
                case 2:
                    IpAddr ip = (IpAddr)o;
                    for (int i = 0; i < 4; i++)
                    {
                        pol[3 + i] = (byte)ip.AddrBytes[i];
                    }
                    break;
                case 3:
                    bool bval = (bool)o;
                    // Only bit 0 is replaced; the other bits of byte 1 keep the values that were
                    // read.
                    pol[1] = (byte)((pol[1] & 0xfe));
                    if (bval) pol[1] = (byte)(pol[1] | 1);
                    break;
            }
            // The reply's first byte is replaced by 0x52 and the address byte is inserted after
            // it, which moves every patched field one position later.
            pol.RemoveAt(0);
            pol.Insert(0, 0x52);
            pol.Insert(1, (byte)(Addr & 0xff));
            Con.ExchangePacket(pol);
        }
    }
}
