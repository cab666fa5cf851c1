/*
 * Reads and writes one field of an expander pin's remap settings, chosen by W. Both directions
 * first exchange a read packet of Addr plus one, Exp and Pin, then use bytes 1 to 5 of the list: W
 * 0 is a 16-bit big-endian mask in bytes 1 and 2, W 1 six bits of byte 3, W 2 bit 0 and W 3 bit 1
 * of byte 4, W 4 eight bits of byte 5, and W 5 bits 1 and 2 of byte 4. Writing patches only the
 * chosen field and sends Addr, Exp, Pin and all five bytes back, so the other fields are rewritten
 * as they were read.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmRemap : PgmProtocol
    {
        /// <summary>
        /// Field selector from 0 to 5; any other value reads as null and writes nothing.
        /// </summary>
        protected int Exp;
        protected int Pin;
        protected int W;
        protected int Addr;

        /// <summary>
        /// Uses 0x74 as the write command, so reads go out as 0x75.
        /// </summary>
        public PgmRemap(int exp, int pin, int w) : this(exp, pin, w, 0x74)
        {
        }

        public PgmRemap(int exp, int pin, int w, int addr)
        {
            Exp = exp;
            Pin = pin;
            W = w;
            Addr = addr;
        }

        protected override object ReadObject()
        {
            List<byte> rcv = new List<byte>();
            rcv.Add((byte)(Addr + 1));
            rcv.Add((byte)Exp);
            rcv.Add((byte)Pin);

            Con.ExchangePacket(rcv);

            int i;
            bool[] b;

            switch (W)
            {
                case 0: // Alarm/RemapIn: 16bit big endian
                    // Array index j is bit j, least significant first. E.g. bytes 0x80 and 0x01
                    // give 0x8001, so b[0] and b[15] are true.
                    i = (rcv[1] << 8) | rcv[2];
                    b = new bool[16];

                    for (int j = 0; j < 16; j++)
                    {
                        b[j] = (i & (1 << j)) > 0;
                    }
                    return new MultiBools(b);

                case 1:// Debouncer on ports: 6 bitu
                    b = new bool[6];

                    for (int j = 0; j < 6; j++)
                    {
                        // Only the low six bits of byte 3 are used; bits 6 and 7 are ignored.
                        b[j] = (rcv[3] & (1 << j)) > 0;
                    }
                    return new MultiBools(b);

                case 2:// EN_RING_MET
                    if ((rcv[4] & 0x01) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                case 3: // RING_IO Mode: or(1)/and(0)
                    if ((rcv[4] & 0x02) > 0)
                    {
                        return RemapRingIoMode.Or;
                    }
                    else
                    {
                        return RemapRingIoMode.And;
                    }

                case 4: // MOD AGGR: 8 bitu
                    b = new bool[8];

                    for (int j = 0; j < 8; j++)
                    {
                        b[j] = (rcv[5] & (1 << j)) > 0;
                    }
                    return new MultiBools(b);

                case 5:// RING_IO_EN
                    // Bit 0 is masked off, so byte 4 = 0x05 gives (0x05 & 0x06) >> 1 = 2, which is
                    // Override0. This field shares bit 1 with W 3.
                    int ro = (rcv[4] & 0x06) >> 1;
                    switch (ro)
                    {
                        case 0: return RemapRingIo2Mode.And;
                        case 1: return RemapRingIo2Mode.Or;
                        case 2: return RemapRingIo2Mode.Override0;
                        case 3: return RemapRingIo2Mode.Override1;

                        default:
                            return null;
                    }

                default:
                    return null;
            }
        }

        protected override void WriteObject(object o)
        {
            List<byte> send = new List<byte>();
            send.Add((byte)(Addr + 1));
            send.Add((byte)Exp);
            send.Add((byte)Pin);

            // The current settings are read first so every field other than W goes back unchanged.
            Con.ExchangePacket(send);

            List<byte> send2;
            MultiBools mb;
            int i,j;

            switch (W)
            {
                case 0: // Alarm/RemapIn: 16bit big endian
                    mb = (MultiBools)o;
                    i = 0;
                    for (int ii = 0; ii < 16; ii++)
                    {
                        // Builds the mask least significant bit first, the inverse of the read;
                        // the result is split big-endian into bytes 1 and 2.
                        i |= (mb[ii].Value) ? (1 << ii) : 0;
                    }
                        send[1] = (byte)(i >> 8);
                        send[2] = (byte)(i & 0xFF);
                    break;

                case 1: // Debouncer enable: 6 bitu
                    mb = (MultiBools)o;
                    i = 0;
                    for (int ii = 0; ii < 6; ii++)
                    {
                        i |= (mb[ii].Value) ? (1 << ii) : 0;
                    }
                        send[3] = (byte)(i & 0xFF);
                    break;

                case 2: // EN_RING_MET
                    // Clears bit 0, then sets it from the bool.
                    send[4] &= 0xFE;
                    send[4] |= (byte)(((bool)o) ? 1 : 0);
                    break;

                case 3: // RING_IO Mode: or(1)/and(0)
                    // 0xFD clears bit 1; Or sets it again and And leaves it clear.
                    send[4] &= 0xFD;
                    switch ((RemapRingIoMode)o)
                    {
                        case RemapRingIoMode.Or:
                            send[4] |= 0x02;
                            break;

                        case RemapRingIoMode.And:
                            break;
                    }
                    break;

                case 4: // MOD AGGR: 8 bitu
                    mb = (MultiBools)o;
                    
                        i = 0;
                        for (int ii = 0; ii < 8; ii++)
                        {
                            i |= (mb[ii].Value) ? (1 << ii) : 0;
                        }
                        send[5] = (byte)(i & 0xFF);
                    break;

                case 5: // RING_IO2 control: alebo mod (regularny, override)
                    // 0xF9 clears bits 1 and 2, then And, Or, Override0 and Override1 put 0x00,
                    // 0x02, 0x04 and 0x06 there, the inverse of read case 5.
                    send[4] &= 0xF9;
                    switch ((RemapRingIo2Mode)o)
                    {
                        case RemapRingIo2Mode.And:
                            send[4] = send[4];
                            break;

                        case RemapRingIo2Mode.Or:
                            send[4] |= 0x02;
                            break;

                        case RemapRingIo2Mode.Override0:
                            send[4] |= 0x04;
                            break;

                        case RemapRingIo2Mode.Override1:
                            send[4] |= 0x06;
                            break;
                    }
                    break;

                default:
                    // An unknown W returns after the read exchange without sending a write.
                    return;
            }

            // Prekonvertujeme sendCmd na rcvCmd; a tu zapiseme senden data
            send2 = new List<byte>();
            // The write packet is Addr, Exp, Pin and then the five data bytes as patched.
            send2.Add((byte)Addr);
            send2.Add((byte)Exp);
            send2.Add((byte)Pin);

            for (j = 0; j < 5; j++)
            {
                send2.Add(send[1 + j]);
            }

            Con.ExchangePacket(send2);
        }
    }
}
