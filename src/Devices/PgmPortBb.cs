/*
 * Reads and writes single fields of a 16-bit register for one Slot and Port over a packet exchange
 * with Con. DataOffset picks both the four-byte request (a command byte, Slot, Port and a register
 * byte) and the bit or bit group decoded from the two reply bytes. ReadObject returns a bool, an
 * enum or an int. WriteObject first reads the register, changes only the selected bits, then sends
 * the command byte minus one with the same Slot, Port and register byte plus the new value, so
 * other fields in that register keep their device values. Offsets that share a register byte
 * therefore share one register.
 */
#pragma warning disable 1591
namespace Rensatix.Devices
{
	using System;
	using System.Collections.Generic;

    public class PgmPortBb : PgmProtocol
    {
        /// <summary>
        /// Offsets 1 to 11 use command 0x51 and offsets 17 to 129 use 0x53.
        /// </summary>
        protected int DataOffset;
        /// <summary>
        /// Slot and Port are cast to byte, so only their low eight bits reach the packet.
        /// </summary>
        protected int Slot;
        protected int Port;

        public PgmPortBb(int s, int p, int d)
        {
            Slot = s;
            Port = p;
            DataOffset = d;
        }

        protected override object ReadObject()            // Read state from the BB-Port
        {
            List<byte> l = new List<byte>();
            // Register bytes per offset: under 0x51, 0x10 for 1–2, 0x00 for 3–5, 0x09 for 6–7,
            // 0x04 for 8–11; under 0x53, 0x04 for 17, 0x06 for 18, 0x07 for 33–35, 0x08 for 19 and
            // 36–38, 0x09 for 128, 0x0A for 129.
            switch (DataOffset)
            {
                case 1:
                case 2:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x10);
                    break;
                case 3:
                case 4:
                case 5:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x00);
                    break;
                case 6:
                case 7:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x09);
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x04);
                    break;
                
                case 17:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x04);
                    break;
                case 18:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x06);
                    break;
                case 19:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x08);
                    break;
                case 33:
                case 34:
                case 35:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x07);
                    break;
                case 36:
                case 37:
                case 38:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x08);
                    break;

                case 128:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x09);
                    break;

                case 129:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x0A);
                    break;

                default:
                    break;
            }

            // The reply overwrites l in place; bytes 1 and 2 are the register's high and low byte,
            // e.g. 0x12 and 0x34 give v = 0x1234.
            Con.ExchangePacket(l);
            int v = (l[1] << 8) | l[2];
            switch (DataOffset)
            {
                case 1:
                    // Single-bit fields test one mask: 64 is bit 6, so v = 0x0040 reads true and
                    // 0x0000 reads false.
                    if ((v & 64) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 2:
                    if ((v & 32) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 3:
                    if ((v & 4096) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 4:
                    if ((v & 2048) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                case 5:
                    // Speed is spread over non-adjacent bits: bit 6 is the high speed bit, bit 13
                    // the low one and bit 8 the duplex flag. For v = 0x2000, pS1 is 0 and pS0 is
                    // 1, giving code 1 with FDX false, so Speed100Hdx; code 3 (both bits set)
                    // reads null.
                    int pS1 = (v >> 6) & 1;
                    int pS0 = (v >> 13) & 1;
                    bool FDX = ((v >> 8) & 1) > 0;
                    v = (pS1 << 1) + pS0;
                    switch (v)
                    {
                        case 0x00:
                            return FDX ? PortSpeed1000T.Speed10Fdx : PortSpeed1000T.Speed10Hdx;
                            
                        case 0x01:
                            return FDX ? PortSpeed1000T.Speed100Fdx : PortSpeed1000T.Speed100Hdx;
                            
                        case 0x02:
                            return FDX ? PortSpeed1000T.Speed1000Fdx : PortSpeed1000T.Speed1000Hdx;
                            
                        default:
                            return null;
                    }
                case 6:
                    if ((v & 512) > 0) { return true; } else { return false; }
                case 7:
                    if ((v & 256) > 0) { return true; } else { return false; }
                case 8:
                    // Offsets 7 and 8 both test bit 8 but of different registers, 0x09 and 0x04.
                    if ((v & 256) > 0) { return true; } else { return false; }
                case 9:
                    if ((v & 128) > 0) { return true; } else { return false; }
                case 10:
                    if ((v & 64) > 0) { return true; } else { return false; }
                case 11:
                    if ((v & 32) > 0) { return true; } else { return false; }

                case 17:
                    // Bits 2–3 hold the egress mode: v = 0x000C gives 3, All.
                    v = (v >> 2) & 3;
                    switch (v)
                    {
                        case 0x00:
                            return PortAtu6097EgressMode.NoUnknownDa;
                            
                        case 0x01:
                            return PortAtu6097EgressMode.NoMulticastDa;
                            
                        case 0x02:
                            return PortAtu6097EgressMode.NoUnicastDa;

                        case 0x03:
                            return PortAtu6097EgressMode.All;
                            
                        default:
                            return null;
                    }
                case 18:
                    if ((v & 2048) > 0) { return true; } else { return false; }
                case 19:
                    // Same register as offsets 36 to 38, which use the bits above this one.
                    if ((v & 128) > 0) { return true; } else { return false; }
                
                case 33:
                    // Bits 13–15 hold a three-bit value 0 to 7: v = 0xA000 gives 5.
                    v = (v >> 13) & 7;
                    return v; // p1PortPri

                case 34:
                    if ((v & 4096) > 0) { return true; } else { return false; }
                case 35:
                    // The low 12 bits give a value from 0 to 4095, sharing the register with
                    // offsets 33 and 34.
                    v = v & 4095;
                    return v; // p1PortVID
                
                case 36:
                    // Bits 10–11 hold the mode: v = 0x0800 gives 2, Check.
                    v = (v >> 10) & 3;
                    switch (v)
                    {
                        case 0x00:
                            return PortVlan6097Mode.Disabled;
                            
                        case 0x01:
                            return PortVlan6097Mode.Fallback;
                            
                        case 0x02:
                            return PortVlan6097Mode.Check;

                        case 0x03:
                            return PortVlan6097Mode.Secure;
                            
                        default:
                            break;
                    }
                    return null;
                case 37:
                    if ((v & 512) > 0) { return true; } else { return false; }
                case 38:
                    if ((v & 256) > 0) { return true; } else { return false; }

                case 128:
                    // Keeps the low 7 bits, 0 to 127; the upper bits belong to other fields and
                    // are ignored.
                    v &= 0x7F;
                    return v;

                case 129:
                    v &= 0x0FFF;  // 12 bit max
                    return v;

                default:
                    break;
            }           
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> l = new List<byte>();
            switch (DataOffset)
            {
                case 1:
                case 2:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x10);
                    break;
                case 3:
                case 4:
                case 5:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x00);
                    break;
                case 6:
                case 7:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x09);
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    l.Add(0x51);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x04);
                    break;
                
                case 17:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x04);
                    break;
                case 18:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x06);
                    break;
                
                case 19:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x08);
                    break;
                
                case 33:
                case 34:
                case 35:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x07);
                    break;
                
                case 36:
                case 37:
                case 38:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x08);
                    break;

                case 128:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x09);
                    break;

                case 129:
                    l.Add(0x53);
                    l.Add((byte)Slot);
                    l.Add((byte)Port);
                    l.Add(0x0A);
                    break;

                default:
                    break;
            }

            // Saves the request before the exchange overwrites l, because the write packet reuses
            // these four bytes.
            byte[] BufOrg = l.ToArray();

            Con.ExchangePacket(l);
            // v starts as the register's current value, so each case below edits only its own bits
            // and preserves the rest.
            int v = (l[1] << 8) | l[2];
            switch (DataOffset)
            {
                case 1:
                    bool b1 = (bool)o;
                    if (b1)
                    {
                        // Sets with OR and clears with AND of the inverted mask; every other bit
                        // passes through unchanged.
                        v = v | 64;
                    }
                    else
                    {
                        v = v & ~64;
                    }
                    break;
                case 2:
                    bool b2 = (bool)o;
                    if (b2)
                    {
                        v = v | 32;
                    }
                    else
                    {
                        v = v & ~32;
                    }
                    break;
                case 3:
                    bool b3 = (bool)o;
                    if (b3)
                    {
                        v = v | 4096;
                    }
                    else
                    {
                        v = v & ~4096;
                    }
                    break;
                case 4:
                    bool b4 = (bool)o;
                    if (b4)
                    {
                        v = v | 2048;
                    }
                    else
                    {
                        v = v & ~2048;
                    }
                    break;
                case 5:
                    // pS takes 2, 1 or 0 for 1000, 100 or 10 Mbit and FDX the duplex, matching the
                    // codes ReadObject decodes.
                    int pS=0;
                    bool FDX = false;
                    switch ((PortSpeed1000T)o)
                    {
                        case PortSpeed1000T.Speed1000Fdx:
                        case PortSpeed1000T.Speed100Fdx:
                        case PortSpeed1000T.Speed10Fdx:
                            FDX = true;
                            break;

                        case PortSpeed1000T.Speed1000Hdx:
                        case PortSpeed1000T.Speed100Hdx:
                        case PortSpeed1000T.Speed10Hdx:
                            FDX = false;
                            break;
                    }
                    switch ((PortSpeed1000T)o)
                    {
                        case PortSpeed1000T.Speed1000Fdx:
                        case PortSpeed1000T.Speed1000Hdx:
                            pS = 0x02;
                            break;

                        case PortSpeed1000T.Speed100Fdx:
                        case PortSpeed1000T.Speed100Hdx:
                            pS = 0x01;
                            break;
                            
                        case PortSpeed1000T.Speed10Fdx:
                        case PortSpeed1000T.Speed10Hdx:
                            pS = 0x00;
                            break;
                    }
                    // Sets all three bits, then subtracts each one that must be zero; subtracting
                    // is exact because the bit was just set. For Speed100Hdx, pS is 1 and FDX
                    // false, so bits 8 and 6 are removed and only bit 13 stays, which ReadObject
                    // decodes back to Speed100Hdx.
                    v |= (0x0001 << 8);
                    v |= (0x0001 << 6);
                    v |= (0x0001 << 13);
                    if (!FDX) v -= (0x0001 << 8);
                    if ((pS & 0x02)==0) v -= (0x0001 << 6);
                    if ((pS & 0x01)==0) v -= (0x0001 << 13);
                    break;
                case 6:
                    bool b6 = (bool)o;
                    if (b6)
                    {
                        v = v | 512;
                    }
                    else
                    {
                        v = v & ~512;
                    }
                    break;
                case 7:
                    bool b7 = (bool)o;
                    if (b7)
                    {
                        v = v | 256;
                    }
                    else
                    {
                        v = v & ~256;
                    }
                    break;
                case 8:
                    bool b8 = (bool)o;
                    if (b8)
                    {
                        v = v | 256;
                    }
                    else
                    {
                        v = v & ~256;
                    }
                    break;
                case 9:
                    bool b9 = (bool)o;
                    if (b9)
                    {
                        v = v | 128;
                    }
                    else
                    {
                        v = v & ~128;
                    }
                    break;
                case 10:
                    bool b10 = (bool)o;
                    if (b10)
                    {
                        v = v | 64;
                    }
                    else
                    {
                        v = v & ~64;
                    }
                    break;
                case 11:
                    bool b11 = (bool)o;
                    if (b11)
                    {
                        v = v | 32;
                    }
                    else
                    {
                        v = v & ~32;
                    }
                    break;

                case 17:
                    int v17 = 0;
                    PortAtu6097EgressMode EM = (PortAtu6097EgressMode)o;
                    switch (EM)
                    {
                        case PortAtu6097EgressMode.NoUnknownDa:
                            v17 = 0x00;
                            break;

                        case PortAtu6097EgressMode.NoMulticastDa:
                            v17 = 0x01;
                            break;

                        case PortAtu6097EgressMode.NoUnicastDa:
                            v17 = 0x02;
                            break;

                        case PortAtu6097EgressMode.All:
                            v17 = 0x03;
                            break;
                    }
                    // Clears bits 2–3 before inserting the two-bit code so the old mode leaves
                    // nothing behind; All (3) sets 0x000C.
                    v = v & ~(0x0003 << 2);
                    v = v | ((v17 & 3) << 2);
                    break;

                case 18:
                    bool b18 = (bool)o;
                    if (b18)
                    {
                        v = v | 2048;
                    }
                    else
                    {
                        v = v & ~2048;
                    }
                    break;
                case 19:
                    bool b19 = (bool)o;
                    if (b19)
                    {
                        v = v | 128;
                    }
                    else
                    {
                        v = v & ~128;
                    }
                    break;

                case 33:
                    int v33 = (int)o;
                    v = v & ~(0x0007 << 13);
                    // Only the low three bits of the int are kept: 9 is stored as 1 in bits 13–15.
                    v = v | ((v33 & 7) << 13);
                    break;

                case 34:
                    bool b34 = (bool)o;
                    if (b34)
                    {
                        v = v | 4096;
                    }
                    else
                    {
                        v = v & ~4096;
                    }
                    break;
                case 35:
                    int v35 = (int)o;
                    v = v & ~(0x0FFF);
                    // Values above 4095 wrap: 4097 is stored as 1 and the top four bits keep their
                    // device values.
                    v = v | (v35 & 4095);
                    break;

                case 36:
                    int v36 = 0;
                    PortVlan6097Mode TM = (PortVlan6097Mode)o;
                    switch (TM)
                    {
                        case PortVlan6097Mode.Disabled:
                            v36 = 0x00;
                            break;

                        case PortVlan6097Mode.Fallback:
                            v36 = 0x01;
                            break;

                        case PortVlan6097Mode.Check:
                            v36 = 0x02;
                            break;

                        case PortVlan6097Mode.Secure:
                            v36 = 0x03;
                            break;
                    }
                    v = v & ~(0x0003 << 10);
                    // Clears bits 10–11 and inserts the mode: Check (2) sets 0x0800.
                    v = v | ((v36 & 3) << 10);
                    break;
                case 37:
                    bool b37 = (bool)o;
                    if (b37)
                    {
                        v = v | 512;
                    }
                    else
                    {
                        v = v & ~512;
                    }
                    break;
                case 38:
                    bool b38 = (bool)o;
                    if (b38)
                    {
                        v = v | 256;
                    }
                    else
                    {
                        v = v & ~256;
                    }
                    break;

                case 128:
                    Int32 v128 = (Int32)o;
                    v128 &= 0x7F; // max valiue=127
                    // Keeps bits 7–15 of the register and replaces bits 0–6 with the 7-bit value.
                    v &= 0xFF80; // clear LSb
                    v |= v128; // reset LSb
                    break;


                case 129:
                    Int32 v129 = (Int32)o;
                    v129 &= 0xFFF; // max valiue=4095 (12 bits)
                    // Keeps bits 12–15 and replaces the low 12 bits.
                    v &= 0xF000; // clear LSb
                    v |= v129; // reset LSb
                    break;


                default:
                    break;
            }

            l.Clear();
            // Restores the saved request, since the first exchange left reply bytes in l.
            l.AddRange(BufOrg);
            // The write command is the read command minus one: 0x51 becomes 0x50 and 0x53 becomes
            // 0x52.
            l[0]--;
            // The new value follows high byte first, the order ReadObject decodes: 0x1234 appends
            // 0x12 then 0x34.
            l.Add((byte)((v >> 8) & 255));
            l.Add((byte)((v) & 255));

            Con.ExchangePacket(l);
        }
    }
}
