/*
 * Reads and writes one field of a configuration block held at a device address, converting between
 * the stored byte and a C# type chosen at construction. Both directions first fetch the block by
 * sending Addr + 1. A write then patches one byte and sends Addr followed by bytes 1 to 7 of the
 * fetched block, so every write is a read-modify-write of the block. DataOffset packs two numbers:
 * its low four bits pick the byte, and for bool fields its upper bits pick the bit inside that
 * byte.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    #region :: class PgmGlobal

    /// <summary>
    /// Supports bool, int and five enum types; any other field type reads as null and writes
    /// nothing.
    /// </summary>
    public class PgmGlobal : PgmProtocol
    {
        /// <summary>
        /// The low nibble is the byte index (0x23 selects byte 3); the value shifted right by four
        /// is the bit number used for bool fields (0x23 selects bit 2).
        /// </summary>
        protected int DataOffset;
        /// <summary>
        /// The C# type the field is exposed as; it selects the conversion branch in both ReadObject
        /// and WriteObject.
        /// </summary>
        protected Type t;
        /// <summary>
        /// Address used for writes; the matching read request is one higher.
        /// </summary>
        protected int Addr;

        /// <summary>
        /// Uses 122 as the address, so reads send 123 and writes send 122.
        /// </summary>
        public PgmGlobal(int ofst, Type tp) : this(ofst, tp, 122) { }
        public PgmGlobal(int ofst, Type tp, int addr)
        {
            DataOffset = ofst;
            t = tp;
            Addr = addr;
        }

        /// <summary>
        /// Returns the field converted to t, or null when t is not one of the supported types.
        /// </summary>
        protected override object ReadObject()
        {
            List<byte> BufSend = new List<byte>();
            BufSend.Add((byte)(Addr + 1));
            // The request list is indexed after this call, so the reply is expected to come back
            // in the same list.
            Con.ExchangePacket(BufSend);

            // Only the low four bits of DataOffset choose the byte, so offsets 0x03 and 0x13 read
            // the same byte.
            int val = (int)(BufSend[DataOffset % 0x10]);

            if (t.Equals(typeof(bool)))
            {
                // Tests one bit: with DataOffset 0x23 and a byte of 0x04, bit 2 is set and the
                // result is true.
                return ((val & (1 << (DataOffset >> 4))) > 0 ? true : false);
            }
            else if (t.Equals(typeof(int)))
            {
                // The whole byte is returned, so the result is always 0 to 255.
                return val;
            }
            else if (t.Equals(typeof(BusFuncRingIo)))
            {
                switch (val)
                {
                    case 0:
                    {
                        return BusFuncRingIo.Bus;
                    }
                    case 1:
                    {
                        return BusFuncRingIo.Expander;
                    }
                    // Any stored value other than 0 reads as Expander.
                    default:
                    {
                        return BusFuncRingIo.Expander;
                    }
                }
            }
            else if (t.Equals(typeof(BusExpOffsetMode)))
            {
                // Stored 0 means Bus, and a stored n from 1 to 16 means ExpanderOffset(n - 1); for
                // example 5 reads as ExpanderOffset4. Values above 16 read as ExpanderOffset15.
                switch (val)
                {
                    case 0:
                        {
                            return BusExpOffsetMode.Bus;
                        }
                    case 1:
                        {
                            return BusExpOffsetMode.ExpanderOffset0;
                        }
                    case 2:
                        {
                            return BusExpOffsetMode.ExpanderOffset1;
                        }
                    case 3:
                        {
                            return BusExpOffsetMode.ExpanderOffset2;
                        }
                    case 4:
                        {
                            return BusExpOffsetMode.ExpanderOffset3;
                        }
                    case 5:
                        {
                            return BusExpOffsetMode.ExpanderOffset4;
                        }
                    case 6:
                        {
                            return BusExpOffsetMode.ExpanderOffset5;
                        }
                    case 7:
                        {
                            return BusExpOffsetMode.ExpanderOffset6;
                        }
                    case 8:
                        {
                            return BusExpOffsetMode.ExpanderOffset7;
                        }
                    case 9:
                        {
                            return BusExpOffsetMode.ExpanderOffset8;
                        }
                    case 10:
                        {
                            return BusExpOffsetMode.ExpanderOffset9;
                        }
                    case 11:
                        {
                            return BusExpOffsetMode.ExpanderOffset10;
                        }
                    case 12:
                        {
                            return BusExpOffsetMode.ExpanderOffset11;
                        }
                    case 13:
                        {
                            return BusExpOffsetMode.ExpanderOffset12;
                        }
                    case 14:
                        {
                            return BusExpOffsetMode.ExpanderOffset13;
                        }
                    case 15:
                        {
                            return BusExpOffsetMode.ExpanderOffset14;
                        }
                    case 16:
                        {
                            return BusExpOffsetMode.ExpanderOffset15;
                        }
                    default:
                        {
                            return BusExpOffsetMode.ExpanderOffset15;
                        }
                }
            }
            else if (t.Equals(typeof(BusModeRingIo)))
            {
                switch (val)
                {
                    case 0:
                    {
                        return BusModeRingIo.Rs485;
                    }
                    // Any nonzero value reads as Rs422.
                    case 1:
                    default:
                    {
                        return BusModeRingIo.Rs422;
                    }
                }
            }
            else if (t.Equals(typeof(BusSpeed19k2)))
            {
                switch (val)
                {
                    case 0:
                    {
                        return BusSpeed19k2.Baud1200;
                    }
                    case 1:
                    {
                        return BusSpeed19k2.Baud2400;
                    }
                    case 2:
                    {
                        return BusSpeed19k2.Baud4800;
                    }
                    case 3:
                    {
                        return BusSpeed19k2.Baud9600;
                    }
                    // Values 0 to 3 pick 1200 to 9600 baud; 4 or any larger value reads as 19200.
                    case 4:
                    default:
                    {
                        return BusSpeed19k2.Baud19200;
                    }
                }
            }
            else if (t.Equals(typeof(BusSpeed57k6)))
            {
                switch (val)
                {
                    case 0:
                    {
                        return BusSpeed57k6.Baud1200;
                    }
                    case 1:
                    {
                        return BusSpeed57k6.Baud2400;
                    }
                    case 2:
                    {
                        return BusSpeed57k6.Baud4800;
                    }
                    case 3:
                    {
                        return BusSpeed57k6.Baud9600;
                    }
                    case 4:
                    {
                        return BusSpeed57k6.Baud19200;
                    }
                    case 5:
                    {
                        return BusSpeed57k6.Baud38400;
                    }
                    // Values 5 and 6 extend the same table to 38400 and 57600; anything from 6
                    // upward reads as 57600.
                    case 6:
                    default:
                    {
                        return BusSpeed57k6.Baud57600;
                    }
                }
            }
            else
            {
                // Unsupported field types give null without any further exchange.
                return null;
            }
        }

        /// <summary>
        /// Takes an object of the field's type; a value of another type fails the cast in the
        /// matching branch.
        /// </summary>
        protected override void WriteObject(object o)
        {
            List<byte> BufGl = new List<byte>();
            BufGl.Add((byte)(Addr + 1));
            // Fetches the current block so that the bytes not being changed are sent back with
            // their present values.
            Con.ExchangePacket(BufGl);

            int val = (int)(BufGl[DataOffset % 0x10]);

            if (t.Equals(typeof(bool)))
            {
                bool b = (bool)o;
                if (b)
                {
                    // Sets only the selected bit; the other bits in the byte keep the values just
                    // read.
                    val |= (1 << (DataOffset >> 4));
                }
                else
                {
                    // Clears only the selected bit; for bit 2 the mask is 0xFB once it is limited
                    // to the low eight bits.
                    val &= ((~(1 << (DataOffset >> 4))) & 0xff);                    
                }
            }
            else if (t.Equals(typeof(int)))
            {
                // Taken as given; the byte cast when storing keeps only the low eight bits, so 300
                // would be stored as 44.
                val = (int)o;
            }
            else if (t.Equals(typeof(BusFuncRingIo)))
            {
                // An enum value not listed leaves val as read, so the byte is written back
                // unchanged; the same holds for the other enum switches below.
                switch ((BusFuncRingIo)o)
                {
                    case BusFuncRingIo.Bus:
                    {
                        val = 0;
                        break;
                    }
                    case BusFuncRingIo.Expander:
                    {
                        val = 1;
                        break;
                    }
                }
            }
            else if (t.Equals(typeof(BusExpOffsetMode)))
            {
                // Inverse of the read mapping: Bus is 0 and ExpanderOffset n is n + 1, so
                // ExpanderOffset15 writes 16.
                switch ((BusExpOffsetMode)o)
                {
                    case BusExpOffsetMode.Bus:
                    {
                        val = 0;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset0:
                    {
                        val = 1;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset1:
                    {
                        val = 2;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset2:
                    {
                        val = 3;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset3:
                    {
                        val = 4;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset4:
                    {
                        val = 5;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset5:
                    {
                        val = 6;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset6:
                    {
                        val = 7;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset7:
                    {
                        val = 8;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset8:
                    {
                        val = 9;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset9:
                    {
                        val = 10;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset10:
                    {
                        val = 11;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset11:
                    {
                        val = 12;
                        break;
                    }                    
                    case BusExpOffsetMode.ExpanderOffset12:
                    {
                        val = 13;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset13:
                    {
                        val = 14;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset14:
                    {
                        val = 15;
                        break;
                    }
                    case BusExpOffsetMode.ExpanderOffset15:
                    {
                        val = 16;
                        break;
                    }
                }
            }
            else if (t.Equals(typeof(BusModeRingIo)))
            {
                switch((BusModeRingIo)o)
                {
                    case BusModeRingIo.Rs485:
                    {
                        val = 0;
                        break;
                    }
                    case BusModeRingIo.Rs422:
                    {
                        val = 1;
                        break;
                    }
                }
            }
            else if (t.Equals(typeof(BusSpeed19k2)))
            {
                // Stores the index of the speed in the 1200-to-19200 table, matching the read
                // side.
                switch ((BusSpeed19k2)o)
                {
                    case BusSpeed19k2.Baud1200:
                    {
                        val = 0;
                        break;
                    }
                    case BusSpeed19k2.Baud2400:
                    {
                        val = 1;
                        break;
                    }
                    case BusSpeed19k2.Baud4800:
                    {
                        val = 2;
                        break;
                    }
                    case BusSpeed19k2.Baud9600:
                    {
                        val = 3;
                        break;
                    }
                    case BusSpeed19k2.Baud19200:
                    {
                        val = 4;
                        break;
                    }
                }
            }
            else if (t.Equals(typeof(BusSpeed57k6)))
            {
                // Same indices as the 19200 table, extended with 5 for 38400 and 6 for 57600.
                switch ((BusSpeed57k6)o)
                {
                    case BusSpeed57k6.Baud1200:
                    {
                        val = 0;
                        break;
                    }
                    case BusSpeed57k6.Baud2400:
                    {
                        val = 1;
                        break;
                    }
                    case BusSpeed57k6.Baud4800:
                    {
                        val = 2;
                        break;
                    }
                    case BusSpeed57k6.Baud9600:
                    {
                        val = 3;
                        break;
                    }
                    case BusSpeed57k6.Baud19200:
                    {
                        val = 4;
                        break;
                    }
                    case BusSpeed57k6.Baud38400:
                    {
                        val = 5;
                        break;
                    }
                    case BusSpeed57k6.Baud57600:
                    {
                        val = 6;
                        break;
                    }
                }
            }
            else
            {
                // Unsupported types return before anything is sent, so the device block is left
                // untouched.
                return;
            }

            // Patches the byte in the fetched copy; this patched copy is what gets sent.
            BufGl[DataOffset % 0x10] = (byte)val;
            List<byte> BufSend = new List<byte>();
            // Writes use Addr itself, one below the read address.
            BufSend.Add((byte)Addr);
                        
            // Copies bytes 1 to 7 of the fetched block after the address byte, giving an 8-byte
            // packet. Byte 0 of the fetched block is not sent, so only fields whose low nibble is
            // 1 to 7 reach the device.
            for (int i = 0; i < 7; i++)
            {
                BufSend.Add(BufGl[1 + i]);
            }
            Con.ExchangePacket(BufSend);
        }
    }
    #endregion
}
