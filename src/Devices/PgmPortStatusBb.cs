/*
 * Reads one status field of a switch port, chosen by a numeric offset. The constructor fixes the
 * slot, port and offset. ReadObject first builds a four-byte request from them. It passes that
 * request to the inherited connection, then decodes a 16-bit value read back from the same list.
 * The result is boxed as bool, int, an enum value or null, so callers must cast it by offset. The
 * request switch and the decoding switch share the offset values and must be kept in step.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmPortStatusBb : PgmProtocol
    {
        /// <summary>
        /// Selects both which request is sent and how the reply is decoded; an offset present in
        /// only one of the two switches leaves the pair mismatched.
        /// </summary>
        protected int DataOffset;

        protected int Slot;
        protected int Port;

        /// <summary>
        /// Values are stored as given; Slot and Port are cast to byte only when the request is
        /// built, so anything above 255 keeps just its low eight bits.
        /// </summary>
        public PgmPortStatusBb(int s, int p, int d)
        {
            Slot = s;
            Port = p;
            DataOffset = d;
        }

        /// <summary>
        /// Returns a boxed bool, an int or a port enum depending on DataOffset, or null when the
        /// offset has no decoding or the decoded bits match no case.
        /// </summary>
        protected override object ReadObject()
        {
            List<byte> b = new List<byte>();

            // Each request is a command byte, slot, port and a sub-code. Offsets that share a case
            // here read the same register and differ only in which bits the second switch picks.
            // Offsets missing here (5, 12 to 16, 20 and up) leave the list empty.
            switch (DataOffset)
            {
                // PortStatus1000TSfpBb6S
                case 1: // Link
                case 2: // Real Speed Duplex

                    b.Add(0x55);    // (85)0101-0101
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x01);    // Phy Status

                    break;

                // PortStatus1000TSfpBb4S
                case 3: // Link
                case 4: // Real Speed Duplex

                    b.Add(0x55);    // (85)0101-0101
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x11);    // Phy

                    break;

                // PortVlan6097Bb6S
                case 6:
                case 7:
                    b.Add(0x51);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x09);
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    b.Add(0x51);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x04);
                    break;
                // PortAtu6097Bb6S
                case 17:
                    b.Add(0x53);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x04);
                    break;
                case 18:
                    b.Add(0x53);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x06);
                    break;
                // PortRateIn6097Bb6S
                case 19:
                    b.Add(0x53);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x08);
                    break;
                // PortVlan6097Bb6S
                case 33:
                case 34:
                case 35:
                    b.Add(0x53);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x07);
                    break;
                case 36:
                case 37:
                case 38:
                    b.Add(0x53);
                    b.Add((byte)Slot);
                    b.Add((byte)Port);
                    b.Add(0x08);
                    break;
            }

            // The list object itself is handed over, and the decoding below reads from that same
            // list afterwards.
            this.Con.ExchangePacket(b);

            // Combines bytes 1 and 2 of the list after the exchange, high byte first; for bytes
            // 0x12 and 0x34 val is 0x1234.
            Int32 val = (b[1] << 8 | b[2]);
                
            switch (DataOffset)
            {
                // PortStatus1000TSfpBb6S
                case 1: // Link

                    if ((val & 0x0004) > 0) return true;
                    return false;

                case 2: // Real Speed Duplex

                    if ((val & 0x0020) > 0) return true;
                    return false;

                // PortStatus1000TSfpBb4S
                case 3: // Link

                    // This test is inverted: the bit being set means no link, so 0x0040 gives
                    // false and 0x0000 gives true.
                    if ((val & 0x0040) > 0) return false;
                    return true;

                case 4: // Real Speed Duplex

                    // Bits 15 and 14 form a two-bit speed code and bit 13 is duplex; for 0xA000,
                    // mode 1 and speed 0 give code 2 with duplex set, so Speed1000Fdx.
                    Int32 mode = (val >> 15) & 1;
                    Int32 speed = (val >> 14) & 1;
                    Boolean duplex = ((val >> 13) & 1) > 0;

                    val = (mode << 1) + speed;

                    switch (val)
                    {
                        case 0: return (duplex ? PortSpeed1000T.Speed10Fdx : PortSpeed1000T.Speed10Hdx);
                        case 1: return (duplex ? PortSpeed1000T.Speed100Fdx : PortSpeed1000T.Speed100Hdx);
                        case 2: return (duplex ? PortSpeed1000T.Speed1000Fdx : PortSpeed1000T.Speed1000Hdx);
                        // Code 3, both bits set, has no speed value and yields null.
                        case 3: return null;
                        default: return null;
                    }

                // Cases that only break fall out of the switch to the final return null.
                case 5: // Power Down

                    break;

                // PortVlan6097Bb6S
                case 6: // Discard Tagged

                    // Offsets 6 and 7 come from one request, so both flags are bits of the same
                    // reply value.
                    if ((val & 0x0200) > 0) return true;
                    return false;

                case 7: // Discard Untagged

                    if ((val & 0x0100) > 0) return true;
                    return false;

                case 8: // Fallback

                    if ((val & 0x0100) > 0) return true;
                    return false;

                case 9: // Get Txque Value

                    if ((val & 0x0080) > 0) return true;
                    return false;

                case 10: // Get Txqlim Limit

                    if ((val & 0x0040) > 0) return true;
                    return false;

                case 11: // Get Txqpause Action

                    if ((val & 0x0020) > 0) return true;
                    return false;

                case 12: // Unused

                    break;

                case 13: // Unused

                    break;

                case 14: // Unused

                    break;

                // PortAtu6097Bb6S
                case 15: // Decode

                    break;

                case 16: // Learn Disable

                    break;

                case 17: // Egress Mode

                    // Takes bits 3 and 2; for 0x000C the code is 3, giving All.
                    val = (val >> 2) & 3;

                    switch (val)
                    {
                        case 0: return PortAtu6097EgressMode.NoUnknownDa;
                        case 1: return PortAtu6097EgressMode.NoMulticastDa;
                        case 2: return PortAtu6097EgressMode.NoUnicastDa;
                        case 3: return PortAtu6097EgressMode.All;
                        default: return null;
                    }

                case 18: // Map Using Da

                    if ((val & 0x0800) > 0) return true;
                    return false;

                // PortRateIn6097Bb6S
                case 19: // Rate Limit

                    if ((val & 0x0080) > 0) return true;
                    return false;
                    
                // PortVlan6097Bb6S
                case 33: // Priority
                    
                    // The top three bits give a priority of 0 to 7; 0xE000 gives 7.
                    val = (val >> 13) & 0x7;

                    return val;                    

                case 34: // Force Port Vid

                    if ((val & 0x1000) > 0) return true;
                    return false;

                case 35: // Default Port VLAN
                    
                    // Keeps the low twelve bits as the VLAN id; 0x1234 gives 0x234, or 564.
                    val &= 0x0FFF;

                    return val;

                case 36: // Mode

                    // Takes bits 11 and 10; 0x0800 gives 2, which is Check.
                    val = (val >> 10) & 3;

                    switch(val)
                    {
                        case 0: return PortVlan6097Mode.Disabled;
                        case 1: return PortVlan6097Mode.Fallback;
                        case 2: return PortVlan6097Mode.Check;
                        case 3: return PortVlan6097Mode.Secure;
                        default : return null;
                    }

                case 37: // Discard Tagged

                    // Tests the same bits as offsets 6 and 7, but on the reply to the 0x53/0x08
                    // request, the same request offset 19 sends.
                    if ((val & 0x0200) > 0) return true;
                    return false;

                case 38: // Discard Untagged
                    
                    if ((val & 0x0100) > 0) return true;
                    return false;
            }

            // Reached by the cases that only break; every other case returns inside the switch.
            return null;
        }
    }
}
