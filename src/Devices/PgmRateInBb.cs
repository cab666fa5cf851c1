/*
 * Reads and writes the rate-limit policing block for one Slot and Port. The reply holds eight
 * 16-bit big-endian words after its first byte. From these come a period T (12 bits), p1, and two
 * 24-bit counters, poc and stav, which are split across word pairs. DataOffset 0 handles a bitrate
 * and DataOffset 1 handles the enable flag in bit 15 of word 0. A write reads the block first,
 * changes it, then sends all eight words back.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmRateInBb : PgmProtocol
    {
        protected int DataOffset;
        protected int Slot;
        protected int Port;

        public PgmRateInBb(int s, int p, int d)
        {
            Slot = s;
            Port = p;
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> pol = new List<byte>();
            pol.Add((byte)Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_RD);
            pol.Add((byte)Slot);
            pol.Add((byte)Port);
            pol.Add(0);

            Con.ExchangePacket(pol);
            int[] d = new int[8];
            for (int i = 0; i < d.Length; i++)
            {
                int hi = pol[1 + 2 * i];
                int lo = pol[2 + 2 * i];
                d[i] = (hi << 8) + lo;
            }
            int T = d[1] & 0xfff;
            int p1 = d[2];
            int poc = (d[3] >> 4 & 0xfff) + ((d[4] & 0xfff) << 12);
            int stav = d[5] + ((d[6] & 0xff) << 16);
            bool konfigure = (d[0] & 0x8000) > 0;
            switch (DataOffset)
            {
                // If T is 0, the division throws and the result is 0; for example, stav 16777200,
                // poc 10527200 and T 10 give 8 * 6250000 / 10 / 1000 = 5000.
                case 0: int b; try { b = 8 * (stav - poc) / T / 1000; } catch { b = 0; }; return b;
                case 1: return konfigure;
                default: return null;
            }
        }

        /// <summary>
        /// A write is a read-modify-write, so bits outside the changed fields keep the values the
        /// device reported.
        /// </summary>
        protected override void WriteObject(object o)
        {
            List<byte> pol = new List<byte>();
            pol.Add((byte)Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_RD);
            pol.Add((byte)Slot);
            pol.Add((byte)Port);
            pol.Add(0);

            Con.ExchangePacket(pol);
            int[] d = new int[8];
            for (int i = 0; i < d.Length; i++)
            {
                int hi = pol[1 + 2 * i];
                int lo = pol[2 + 2 * i];
                d[i] = (hi << 8) + lo;
            }
            int T = d[1] & 0xfff;
            int p1 = d[2];
            int poc = (d[3] >> 4 & 0xfff) + ((d[4] & 0xfff) << 12);
            int stav = d[5] + ((d[6] & 0xff) << 16);

            bool konfigure = (d[0] & 0x8000) > 0;
            switch (DataOffset)
            {
                case 0: 
                    int bitrate = (int)o;
                    // stav is always reset to 0xFFFFF0 (16777200), and poc is placed below it by
                    // the amount the requested rate implies.
                    stav = 0xFFFFF0;
                    // T is picked by range: below 1000 gives 100, below 10000 gives 10, below
                    // 1000000 gives 1, and 1000000 or more keeps the T that was read.
                    if (bitrate <= 0)
                    {
                        bitrate = 0;
                    }
                    else if ((bitrate > 0) && (bitrate < 1000))
                        {
                            T = 100;
                        }
                    else if (bitrate < 10000)
                        {
                            T = 10;
                        }
                    else if (bitrate < 1000000)
                        {
                            T = 1;
                        }
                    
                    // The long casts keep bitrate * 1000 * T from overflowing; for 5000 with T 10,
                    // p1 = 50000000 / 3906250 = 12 and poc = 16777200 - 6250000 = 10527200, which
                    // reads back as 5000.
                    p1 = (int)((long)bitrate * 1000 * T/3906250);
                    // poc is clamped at 0; for example, 999999 with T 1 needs 124999875, which is
                    // more than stav.
                    poc = (int)Math.Max(0L, stav - (long)bitrate*1000*T/8);

                    break;
                case 1: konfigure = (bool)o; break;
            }
            // Each field is masked back into its word, keeping the bits of that word that belong
            // to other fields.
            d[1] = d[1] & 0xf000;
            d[1] = d[1] | (0xfff & T);
            d[2] = p1;
            d[3] = d[3] & 0x000f;
            d[3] = d[3] | ((poc & 0xfff) << 4);
            d[4] = d[4] & 0xf000;
            d[4] = d[4] | ((poc >> 12) & 0xfff);
            d[5] = stav & 0xffff;
            d[6] = d[6] & 0xff00;
            d[6] = d[6] | ((stav >> 16) & 0xff);
            d[0] = d[0] & 0x7fff;
            d[0] = d[0] | (konfigure ? 0x8000 : 0x0000);

            d[0] &= 0x8000; // RejectOnLinkInIndicationEna=1
            d[3] |= 12;     // Reject If Link In Dis/Link Not In = second PDOs
            d[6] &= 0x87ff;  
            d[7] &= 0x2078;
            d[7] |= 7;

            pol.Clear();
            pol.Add((byte)Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_WR);
            pol.Add((byte)Slot);
            pol.Add((byte)Port);
            pol.Add(0);
            // Each word is written high byte first, the same order used when reading.
            for (int i = 0; i < d.Length; i++)
            {
                pol.Add((byte)((d[i] >> 8) & 0xff));
                pol.Add((byte)((d[i] >> 0) & 0xff));
            }
            Con.ExchangePacket(pol);
        }
    }
}
