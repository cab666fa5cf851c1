/*
 * Reads and writes single port settings for one slot and port, with the setting chosen by
 * DataOffset. Each offset maps to a command byte (0x51 'Q' or 0x53 'S') and a register selector,
 * sent as a four-byte request. The reply's bytes 1 and 2 form a 16-bit word, and the offset picks
 * one bit, a bit field or an enum-coded field from it. Writes are read-modify-write: the same
 * request is exchanged first, only the field for the offset is changed in the word, and then the
 * saved header, with its command byte lowered by one, is sent followed by the new word, high byte
 * first. Offsets 49 to 59 use the same registers and bit positions as offsets 1 to 11.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmPort6S : PgmProtocol
    {
        /// <summary>
        /// Selects both the register to address and the field inside its 16-bit word. ReadObject
        /// and WriteObject must agree on each offset's register and bit layout, or a write would
        /// change a different field than a read reports.
        /// </summary>
        protected int DataOffset = 0;

        /// <summary>
        /// Slot and Port are sent as single bytes, so only their low 8 bits reach the device.
        /// </summary>
        protected int Slot;
        protected int Port;

        public PgmPort6S(int s, int p, int d)
        {
            Slot = s;
            Port = p;
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> packet = new List<byte>();

            // Every request has the same shape: command byte, slot, port, register selector.
            // Several offsets share one register and differ only in which bits the decode below
            // extracts.
            switch (DataOffset)
            {
                // Offsets 1 and 2 read the POA_STAT register; their bits 6 and 5 are decoded
                // below.
                case 1:
                case 2:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x10);  // POA_STAT
                    break;
                // Offset 13 reads the same POA_CTRL register as offset 5 but is decoded into the
                // 100Tx speed enum instead.
                case 3:
                case 4:
                case 5:
                case 13:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x00);  // POA_CTRL
                    break;
                case 6:
                case 7:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x04);  // POA_PVID
                    break;
                // Offset 12 still performs an exchange, but its decode below ignores the reply.
                case 12:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                // From here on, the 'S' command is used with the POA_6097 register selectors that
                // the comments name.
                case 17:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x04);  // POA_6097_DIEAO
                    break;
                case 18:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x06);  // POA_6097_DAHS
                    break;
                case 19:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x08);  // POA_6097_DAD
                    break;
                case 33:
                case 34:
                case 35:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x07);  // POA_6097_VTU
                    break;
                case 36:
                case 37:
                case 38:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x08);  // POA_6097_DAD
                    break;
                // Offsets 49 to 59 repeat the requests of offsets 1 to 11 one for one, so their
                // decodes match too.
                case 49:      // Remote port PortAdmState
                case 50:      // Remote port Link
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x10);  // POA_STAT
                    break;
                case 51:      // Remote port FlowCtrl
                case 52:      // Remote port PartnerFlowCtrl
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x00);  // POA_CTRL
                    break;
                case 53:      // Remote port Speed
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x00);  // POA_CTRL
                    break;
                case 54:      // Remote port Sfp Priority
                case 55:      // Remote port Sfp PriorityOverride
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                case 56:      // Remote port Sfp VID2017
                case 57:      // Remote port Sfp CFI2017
                case 58:      // Remote port Sfp Tag2017
                case 59:      // Remote port Sfp VIDPriOverride2017_NA
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x04);  // POA_PVID
                    break;
                // Offsets 128 and 129 use 'S' with selectors 0x09 and 0x0A. The 'Q' offsets send
                // these values under POA_PRI and 0x04, so they go to a different register set.
                case 128:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                case 129:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x0A);  // POA_PVID
                    break;
            }

            this.Con.ExchangePacket(packet);

            // Byte 1 of the reply is the high byte. For example, bytes 0x12 and 0x40 give 0x1240,
            // which has bits 12, 9 and 6 set.
            int Temp = ((packet[1] << 8) | packet[2]);

            switch (DataOffset)
            {
                case 1:
                    // Single-bit offsets return a bool that is true when the named bit is set. For
                    // offset 1 that is bit 6 of the POA_STAT word.
                    if ((Temp & (0x1 << 6)) > 0)
                        return true;
                    else
                        return false;
                case 2:
                    if ((Temp & (0x1 << 5)) > 0)
                        return true;
                    else
                        return false;
                case 3:
                    if ((Temp & (0x1 << 12)) > 0)
                        return true;
                    else
                        return false;
                case 4:
                    if ((Temp & (0x1 << 11)) > 0)
                        return true;
                    else
                        return false;
                // Bit 6 is the high bit and bit 13 the low bit of a two-bit speed code, and bit 8
                // means full duplex. For example, 0x2000 gives a=0, b=1, code 1, half duplex, so
                // Speed100Hdx. 0x0140 gives a=1, b=0, code 2 with bit 8 set, so Speed1000Fdx.
                case 5:
                    int a = Temp & (0x1 << 6);
                    int temp;
                    a >>= 6;

                    int b = Temp & (0x1 << 13);
                    b >>= 13;

                    bool FullDuplex = (Temp & (1 << 8)) > 0;

                    temp = ((a << 1) + b);
                    switch (temp)
                    {
                        case 0:
                            if (FullDuplex)
                                return PortSpeed1000T.Speed10Fdx;
                            else
                                return PortSpeed1000T.Speed10Hdx;
                        case 1:
                            if (FullDuplex)
                                return PortSpeed1000T.Speed100Fdx;
                            else
                                return PortSpeed1000T.Speed100Hdx;
                        case 2:
                            if (FullDuplex)
                                return PortSpeed1000T.Speed1000Fdx;
                            else
                                return PortSpeed1000T.Speed1000Hdx;
                        // Code 3 maps to Speed1000Fdx whatever bit 8 holds.
                        case 3:
                            return PortSpeed1000T.Speed1000Fdx;
                    }
                    return null;
                case 6:
                    if ((Temp & (0x1 << 9)) > 0)
                        return true;
                    else
                        return false;
                case 7:
                    if ((Temp & (0x1 << 8)) > 0)
                        return true;
                    else
                        return false;
                case 8:
                    if ((Temp & (0x1 << 8)) > 0)
                        return true;
                    else
                        return false;

                // Offsets 8 to 11 read bits 8, 7, 6 and 5 of the POA_PVID word.
                case 9:
                    if ((Temp & (0x1 << 7)) > 0)
                        return true;
                    else
                        return false;
                case 10:
                    if ((Temp & (0x1 << 6)) > 0)
                        return true;
                    else
                        return false;
                case 11:
                    if ((Temp & (0x1 << 5)) > 0)
                        return true;
                    else
                        return false;

                case 12:
                    // This value is fixed; it does not depend on the reply.
                    return PortSfpCompatibility.Auto;
                // Same bit layout as offset 5, mapped to PortSpeed100Tx. Codes 2 and 3 both fall
                // to the default Speed100Fdx, ignoring the duplex bit.
                case 13:
                    a = Temp & (0x1 << 6);
                    a >>= 6;

                    b = Temp & (0x1 << 13);
                    b >>= 13;

                    FullDuplex = (Temp & (1 << 8)) > 0;

                    temp = ((a << 1) + b);
                    switch (temp)
                    {
                        case 0:
                            if (FullDuplex)
                                return PortSpeed100Tx.Speed10Fdx;
                            else
                                return PortSpeed100Tx.Speed10Hdx;
                        case 1:
                            if (FullDuplex)
                                return PortSpeed100Tx.Speed100Fdx;
                            else
                                return PortSpeed100Tx.Speed100Hdx;
                        default:
                            return PortSpeed100Tx.Speed100Fdx;
                    }

                // Bits 3..2 hold the egress mode. For example, Temp 0x000C shifts to 3, which maps
                // to All.
                case 17:
                    Temp >>= 2;
                    Temp &= 3;
                    switch (Temp)
                    {
                        case 0:
                            return PortAtu6097EgressMode.NoUnknownDa;
                        case 1:
                            return PortAtu6097EgressMode.NoMulticastDa;
                        case 2:
                            return PortAtu6097EgressMode.NoUnicastDa;
                        case 3:
                            return PortAtu6097EgressMode.All;
                    }
                    return null;
                case 18:
                    if ((Temp & (0x1 << 11)) > 0)
                        return true;
                    else
                        return false;
                case 19:
                    if ((Temp & (0x1 << 7)) > 0)
                        return true;
                    else
                        return false;
                // Bits 15..13 are returned as an int from 0 to 7. For example, 0xA000 gives 5.
                case 33:
                    Temp >>= 13;
                    Temp &= 7;
                    return Temp;
                case 34:
                    if ((Temp & (0x1 << 12)) > 0)
                        return true;
                    else
                        return false;
                // The low 12 bits are returned as an int. For example, 0x2064 gives 0x064, which
                // is 100.
                case 35:
                    Temp &= 0xfff;
                    return Temp;
                // Bits 11..10 select the VLAN mode: 0 Disabled, 1 Fallback, 2 Check, 3 Secure.
                case 36:
                    Temp >>= 10;
                    Temp &= 3;
                    switch (Temp)
                    {
                        case 0:
                            return PortVlan6097Mode.Disabled;
                        case 1:
                            return PortVlan6097Mode.Fallback;
                        case 2:
                            return PortVlan6097Mode.Check;
                        case 3:
                            return PortVlan6097Mode.Secure;
                    }
                    return null;
                case 37:
                    if ((Temp & (0x1 << 9)) > 0)
                        return true;
                    else
                        return false;
                case 38:
                    if ((Temp & (0x1 << 8)) > 0)
                        return true;
                    else
                        return false;
                case 49:      // Remote port PortAdmState
                    if ((Temp & (0x1 << 6)) > 0)
                        return true;
                    else
                        return false;
                case 50:      // Remote port Link
                    if ((Temp & (0x1 << 5)) > 0)
                        return true;
                    else
                        return false;
                case 51:      // Remote port FlowCtrl
                    if ((Temp & (0x1 << 12)) > 0)
                        return true;
                    else
                        return false;
                case 52:      // Remote port PartnerFlowCtrl
                    if ((Temp & (0x1 << 11)) > 0)
                        return true;
                    else
                        return false;
                // Decoded like offset 5, except that code 3 returns null instead of Speed1000Fdx.
                case 53:      // Remote port Speed
                    a = Temp & (0x1 << 6);
                    a >>= 6;

                    b = Temp & (0x1 << 13);
                    b >>= 13;

                    FullDuplex = (Temp & (1 << 8)) > 0;

                    temp = ((a << 1) + b);
                    switch (temp)
                    {
                        case 0:
                            if (FullDuplex)
                                return PortSpeed1000T.Speed10Fdx;
                            else
                                return PortSpeed1000T.Speed10Hdx;
                        case 1:
                            if (FullDuplex)
                                return PortSpeed1000T.Speed100Fdx;
                            else
                                return PortSpeed1000T.Speed100Hdx;
                        case 2:
                            if (FullDuplex)
                                return PortSpeed1000T.Speed1000Fdx;
                            else
                                return PortSpeed1000T.Speed1000Hdx;
                        case 3:
                            return null;
                    }
                    return null;
                case 54:      // Remote port Sfp Priority
                    if ((Temp & (0x1 << 9)) > 0)
                        return true;
                    else
                        return false;
                case 55:      // Remote port Sfp PriorityOverride
                    if ((Temp & (0x1 << 8)) > 0)
                        return true;
                    else
                        return false;
                case 56:      // Remote port Sfp VID2017
                    if ((Temp & (0x1 << 8)) > 0)
                        return true;
                    else
                        return false;
                case 57:      // Remote port Sfp CFI2017
                    if ((Temp & (0x1 << 7)) > 0)
                        return true;
                    else
                        return false;
                case 58:      // Remote port Sfp Tag2017
                    if ((Temp & (0x1 << 6)) > 0)
                        return true;
                    else
                        return false;
                case 59:      // Remote port Sfp VIDPriOverride2017_NA
                    if ((Temp & (0x1 << 5)) > 0)
                        return true;
                    else
                        return false;
                // Offset 128 returns the low 7 bits, 0 to 127.
                case 128:
                    Temp &= 0x7f;
                    return Temp;
                // Offset 129 returns the low 12 bits, 0 to 4095.
                case 129:
                    Temp &= 0xfff;
                    return Temp;
            }
            // Reached by offsets that have a request but no decode case here.
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> packet = new List<byte>();

            // Builds the same request as ReadObject for each offset, because the current register
            // word must be fetched before one field in it is changed.
            switch (DataOffset)
            {
                case 1:
                case 2:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x10);  // POA_STAT
                    break;
                case 3:
                case 4:
                case 5:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x00);  // POA_CTRL
                    break;
                case 6:
                case 7:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                case 8:
                case 9:
                case 10:
                case 11:
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x04);  // POA_PVID
                    break;
                case 17:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x04);  // POA_6097_DIEAO
                    break;
                case 18:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x06);  // POA_6097_DAHS
                    break;
                case 19:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x08);  // POA_6097_DAD
                    break;
                case 33:
                case 34:
                case 35:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x07);  // POA_6097_VTU
                    break;
                case 36:
                case 37:
                case 38:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x08);  // POA_6097_DAD
                    break;
                case 49:      // Remote port PortAdmState
                case 50:      // Remote port Link
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x10);  // POA_STAT
                    break;
                case 51:      // Remote port FlowCtrl
                case 52:      // Remote port PartnerFlowCtrl
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x00);  // POA_CTRL
                    break;
                case 53:      // Remote port Speed
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x00);  // POA_CTRL
                    break;
                case 54:      // Remote port Sfp Priority
                case 55:      // Remote port Sfp PriorityOverride
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                case 56:      // Remote port Sfp VID2017
                case 57:      // Remote port Sfp CFI2017
                case 58:      // Remote port Sfp Tag2017
                case 59:      // Remote port Sfp VIDPriOverride2017_NA
                    packet.Add((byte)0x51);  // 'Q'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x04);  // POA_PVID
                    break;
                case 128:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x09);  // POA_PRI
                    break;
                case 129:
                    packet.Add((byte)0x53);  // 'S'
                    packet.Add((byte)Slot);
                    packet.Add((byte)Port);
                    packet.Add((byte)0x0A);  // POA_PVID
                    break;
            }

            // The request is copied before the exchange, because afterwards packet holds the reply
            // whose bytes 1 and 2 are read just below. The write header is rebuilt from this copy
            // at the end.
            byte[] bytes = packet.ToArray();

            this.Con.ExchangePacket(packet);

            // The current register word. Each case below edits only its own field, so all other
            // bits go back to the device unchanged.
            int Temp = ((packet[1] << 8) | packet[2]);



            switch (DataOffset)
            {
                // Boolean offsets set or clear one bit. The value o must be a boxed bool, or the
                // unboxing cast throws.
                case 1:
                    bool LinkUp = (bool)o;
                    if (LinkUp)
                        Temp |= (0x1 << 6);
                    else
                        Temp &= ~(0x1 << 6);
                    break;
                case 2:
                    bool EnableForce = (bool)o;
                    if (EnableForce)
                        Temp |= (0x1 << 5);
                    else
                        Temp &= ~(0x1 << 5);
                    break;
                case 3:
                    bool EnableFlowControl = (bool)o;
                    if (EnableFlowControl)
                        Temp |= (0x1 << 12);
                    else
                        Temp &= ~(0x1 << 12);
                    break;
                case 4:
                    bool EnableFlowControlForce = (bool)o;
                    if (EnableFlowControlForce)
                        Temp |= (0x1 << 11);
                    else
                        Temp &= ~(0x1 << 11);
                    break;
                // The speed enum is split into a duplex flag and a two-bit code: 0 for 10, 1 for
                // 100, 2 for 1000. A value outside the six listed ones leaves cd 0 and FullDuplex
                // false, which writes the 10 half-duplex encoding.
                case 5:
                    int cd = 0;
                    bool FullDuplex = false;

                    switch ((PortSpeed1000T)o)
                    {
                        case PortSpeed1000T.Speed10Fdx:
                        case PortSpeed1000T.Speed100Fdx:
                        case PortSpeed1000T.Speed1000Fdx:
                            FullDuplex = true;
                            break;
                        case PortSpeed1000T.Speed10Hdx:
                        case PortSpeed1000T.Speed100Hdx:
                        case PortSpeed1000T.Speed1000Hdx:
                            FullDuplex = false;
                            break;
                    }

                    switch ((PortSpeed1000T)o)
                    {
                        case PortSpeed1000T.Speed1000Hdx:
                        case PortSpeed1000T.Speed1000Fdx:
                            cd = 2;
                            break;
                        case PortSpeed1000T.Speed100Hdx:
                        case PortSpeed1000T.Speed100Fdx:
                            cd = 1;
                            break;
                        case PortSpeed1000T.Speed10Hdx:
                        case PortSpeed1000T.Speed10Fdx:
                            cd = 0;
                            break;
                    }

                    // All three bits are set first so that each subtraction below clears exactly
                    // one bit, whatever the old word held. For example, Speed100Hdx (cd 1, half
                    // duplex) removes bits 8 and 6 and keeps bit 13, which reads back as code 1,
                    // half duplex.
                    Temp |= (0x1 << 8);
                    Temp |= (0x1 << 6);
                    Temp |= (0x1 << 13);

                    if (FullDuplex == false)
                        Temp -= (0x1 << 8);

                    if ((cd & 2) == 0)
                        Temp -= (0x1 << 6);
                    if ((cd & 1) == 0)
                        Temp -= (0x1 << 13);
                    break;
                case 6:
                    bool Priority = (bool)o;
                    if (Priority)
                        Temp |= (0x1 << 9);
                    else
                        Temp &= ~(0x1 << 9);
                    break;
                case 7:
                    bool PriorityOverride = (bool)o;
                    if (PriorityOverride)
                        Temp |= (0x1 << 8);
                    else
                        Temp &= ~(0x1 << 8);
                    break;
                case 8:
                    bool VID = (bool)o;
                    if (VID)
                        Temp |= (0x1 << 8);
                    else
                        Temp &= ~(0x1 << 8);
                    break;
                case 9:
                    bool CFI = (bool)o;
                    if (CFI)
                        Temp |= (0x1 << 7);
                    else
                        Temp &= ~(0x1 << 7);
                    break;
                case 10:
                    bool Tag_NA = (bool)o;
                    if (Tag_NA)
                        Temp |= (0x1 << 6);
                    else
                        Temp &= ~(0x1 << 6);
                    break;
                case 11:
                    bool VIDPriOverride_NA = (bool)o;
                    if (VIDPriOverride_NA)
                        Temp |= (0x1 << 5);
                    else
                        Temp &= ~(0x1 << 5);
                    break;

                // Enum values map to the same codes that the read decodes. A value not listed
                // leaves a at 0, which is NoUnknownDa.
                case 17:
                    PortAtu6097EgressMode atu6097 = (PortAtu6097EgressMode)o;
                    int a = 0;
                    switch (atu6097)
                    {
                        case PortAtu6097EgressMode.NoUnknownDa:
                            a = 0;
                            break;
                        case PortAtu6097EgressMode.NoMulticastDa:
                            a = 1;
                            break;
                        case PortAtu6097EgressMode.NoUnicastDa:
                            a = 2;
                            break;
                        case PortAtu6097EgressMode.All:
                            a = 3;
                            break;
                    }
                    // The mask is 0xc0 >> 4, which is 0x0C, so this clears bits 3..2. Then the
                    // code is inserted; for example, NoMulticastDa sets bit 2 only.
                    Temp &= ~(0x000000c0 >> 4);
                    Temp |= (((a & 3) << 2));
                    break;
                case 18:
                    bool Dahs = (bool)o;
                    if (Dahs)
                        Temp |= (0x1 << 11);
                    else
                        Temp &= ~(0x1 << 11);
                    break;
                case 19:
                    bool Dad = (bool)o;
                    if (Dad)
                        Temp |= (0x1 << 7);
                    else
                        Temp &= ~(0x1 << 7);
                    break;
                // Clears bits 15..13 and inserts the low 3 bits of o. For example, o=5 gives
                // 0xA000 in that field, and o=9 is stored as 1.
                case 33:
                    int s = (int)o;
                    Temp &= ~(0x00000007 << 13);
                    Temp |= ((s & 7) << 13);
                    break;
                case 34:
                    bool VtuVid = (bool)o;
                    if (VtuVid)
                        Temp |= (0x1 << 12);
                    else
                        Temp &= ~(0x1 << 12);
                    break;
                // Replaces the low 12 bits. o=4095 fits, while o=4096 is stored as 0.
                case 35:
                    s = (int)o;
                    Temp &= ~0xfff;
                    Temp |= s & 0xfff;
                    break;
                // Clears bits 11..10 (0xC00) and inserts the mode code, using the same numbering
                // as the read decode.
                case 36:
                    PortVlan6097Mode vlan6097 = (PortVlan6097Mode)o;
                    a = 0;
                    switch (vlan6097)
                    {
                        case PortVlan6097Mode.Disabled:
                            a = 0;
                            break;
                        case PortVlan6097Mode.Fallback:
                            a = 1;
                            break;
                        case PortVlan6097Mode.Check:
                            a = 2;
                            break;
                        case PortVlan6097Mode.Secure:
                            a = 3;
                            break;
                    }
                    Temp &= ~(0x00000c00);
                    Temp |= (((a & 3) << 10));
                    break;
                case 37:
                    bool VlanTransparentBit = (bool)o;
                    if (VlanTransparentBit)
                        Temp |= (0x1 << 9);
                    else
                        Temp &= ~(0x1 << 9);
                    break;
                case 38:
                    bool FrameModeBit = (bool)o;
                    if (FrameModeBit)
                        Temp |= (0x1 << 8);
                    else
                        Temp &= ~(0x1 << 8);
                    break;
                // Offsets 49 to 59 write the same bits as offsets 1 to 11.
                case 49:      // Remote port PortAdmState
                    bool PortAdmState = (bool)o;
                    if (PortAdmState)
                        Temp |= (0x1 << 6);
                    else
                        Temp &= ~(0x1 << 6);
                    break;
                case 50:      // Remote port Link
                    bool Link = (bool)o;
                    if (Link)
                        Temp |= (0x1 << 5);
                    else
                        Temp &= ~(0x1 << 5);
                    break;
                case 51:      // Remote port FlowCtrl
                    EnableFlowControl = (bool)o;
                    if (EnableFlowControl)
                        Temp |= (0x1 << 12);
                    else
                        Temp &= ~(0x1 << 12);
                    break;
                case 52:      // Remote port PartnerFlowCtrl
                    EnableFlowControlForce = (bool)o;
                    if (EnableFlowControlForce)
                        Temp |= (0x1 << 11);
                    else
                        Temp &= ~(0x1 << 11);
                    break;
                // Encoded exactly as offset 5. The read side differs only in how code 3 is
                // reported.
                case 53:      // Remote port Speed
                    cd = 0;
                    FullDuplex = false;

                    switch ((PortSpeed1000T)o)
                    {
                        case PortSpeed1000T.Speed10Fdx:
                        case PortSpeed1000T.Speed100Fdx:
                        case PortSpeed1000T.Speed1000Fdx:
                            FullDuplex = true;
                            break;
                        case PortSpeed1000T.Speed10Hdx:
                        case PortSpeed1000T.Speed100Hdx:
                        case PortSpeed1000T.Speed1000Hdx:
                            FullDuplex = false;
                            break;
                    }

                    switch ((PortSpeed1000T)o)
                    {
                        case PortSpeed1000T.Speed1000Hdx:
                        case PortSpeed1000T.Speed1000Fdx:
                            cd = 2;
                            break;
                        case PortSpeed1000T.Speed100Hdx:
                        case PortSpeed1000T.Speed100Fdx:
                            cd = 1;
                            break;
                        case PortSpeed1000T.Speed10Hdx:
                        case PortSpeed1000T.Speed10Fdx:
                            cd = 0;
                            break;
                    }

                    Temp |= (0x1 << 8);
                    Temp |= (0x1 << 6);
                    Temp |= (0x1 << 13);

                    if (FullDuplex == false)
                        Temp -= (0x1 << 8);

                    if ((cd & 2) == 0)
                        Temp -= (0x1 << 6);
                    if ((cd & 1) == 0)
                        Temp -= (0x1 << 13);
                    break;
                case 54:      // Remote port Sfp Priority
                    Priority = (bool)o;
                    if (Priority)
                        Temp |= (0x1 << 9);
                    else
                        Temp &= ~(0x1 << 9);
                    break;
                case 55:      // Remote port Sfp PriorityOverride
                    PriorityOverride = (bool)o;
                    if (PriorityOverride)
                        Temp |= (0x1 << 8);
                    else
                        Temp &= ~(0x1 << 8);
                    break;
                case 56:      // Remote port Sfp VID2017
                    VID = (bool)o;
                    if (VID)
                        Temp |= (0x1 << 8);
                    else
                        Temp &= ~(0x1 << 8);
                    break;
                case 57:      // Remote port Sfp CFI2017
                    CFI = (bool)o;
                    if (CFI)
                        Temp |= (0x1 << 7);
                    else
                        Temp &= ~(0x1 << 7);
                    break;
                case 58:      // Remote port Sfp Tag2017
                    Tag_NA = (bool)o;
                    if (Tag_NA)
                        Temp |= (0x1 << 6);
                    else
                        Temp &= ~(0x1 << 6);
                    break;
                case 59:      // Remote port Sfp VIDPriOverride2017_NA
                    VIDPriOverride_NA = (bool)o;
                    if (VIDPriOverride_NA)
                        Temp |= (0x1 << 5);
                    else
                        Temp &= ~(0x1 << 5);
                    break;

                // Keeps bits 15..7 through the 0xff80 mask and replaces the low 7 bits. For
                // example, o=200 is masked to 72.
                case 128:
                    int Buer = (int)o;
                    Buer &= 0x7f;
                    Temp &= 0xff80;
                    Temp |= Buer;
                    break;
                // Keeps the top four bits through 0xf000 and replaces the low 12 bits with o
                // masked to 0xfff.
                case 129:
                    Buer = (int)o;
                    Buer &= 0xfff;
                    Temp &= 0xf000;
                    Temp |= Buer;
                    break;
            }
            // The write request is the original header with the command byte lowered by one, 'Q'
            // 0x51 becoming 'P' 0x50 and 'S' 0x53 becoming 'R' 0x52. The updated word follows,
            // high byte first.
            packet.Clear();
            packet.AddRange(bytes);
            packet[0]--;
            packet.Add((byte)((Temp >> 8) & 0xff));
            packet.Add((byte)((Temp) & 0xff));

            // The second exchange performs the write; its reply is not examined.
            this.Con.ExchangePacket(packet);
        }
    }
}
