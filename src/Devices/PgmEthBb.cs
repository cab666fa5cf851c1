/*
 * Reads and writes one field of a slot record over the device connection. A read sends 0x47, the
 * slot and 0, and bytes 1 to 5 of the reply hold the record; DataOffset picks which field is
 * decoded. A write first does the same read, patches the chosen field in the reply, then sends the
 * five record bytes back after 0x46, the slot and 0, so the fields not being set keep their device
 * values.
 */
using System.Collections.Generic;
namespace Rensatix.Devices
{
    public class PgmEthBb : PgmProtocol
    {
        protected int SlotOffset;
        protected int DataOffset;
        public PgmEthBb(int slot, int d)
        {
            SlotOffset = slot;
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> b = new List<byte>();

            b.Add(0x47);
            b.Add((byte)SlotOffset);
            b.Add((byte)0x0);// Read
            // The reply lands in b and must hold at least six bytes for offset 3.
            Con.ExchangePacket(b);

            switch (DataOffset)
            {
                case 0:
                    // Offset 0 is reply byte 1 as a plain integer, 0 to 255.
                    int r = b[1];
                    return r;
                case 1:
                    // Device codes 2 through 16 map to Expc1 through Expc15, each code one above
                    // the Expc number; codes 0 and 1 and anything above 16 all read as None.
                    switch (b[2])
                    {
                        case 0: return BusDevExpcMap.None;
                        case 2: return BusDevExpcMap.Expc1;
                        case 3: return BusDevExpcMap.Expc2;
                        case 4: return BusDevExpcMap.Expc3;
                        case 5: return BusDevExpcMap.Expc4;
                        case 6: return BusDevExpcMap.Expc5;
                        case 7: return BusDevExpcMap.Expc6;
                        case 8: return BusDevExpcMap.Expc7;
                        case 9: return BusDevExpcMap.Expc8;
                        case 10: return BusDevExpcMap.Expc9;
                        case 11: return BusDevExpcMap.Expc10;
                        case 12: return BusDevExpcMap.Expc11;
                        case 13: return BusDevExpcMap.Expc12;
                        case 14: return BusDevExpcMap.Expc13;
                        case 15: return BusDevExpcMap.Expc14;
                        case 16: return BusDevExpcMap.Expc15;
                    }
                    return BusDevExpcMap.None;
                case 2:
                    // Any nonzero byte reads as true.
                    bool b2 = b[3] > 0;
                    return b2;
                case 3:
                    // Big-endian: bytes 0x12, 0x34 give 4660.
                    int v = ((b[4] << 8) | (b[5]));
                    return v;
            }

            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> b = new List<byte>();

            b.Add(0x47);
            b.Add((byte)SlotOffset);
            b.Add((byte)0x0);// Read
            Con.ExchangePacket(b);

            switch (DataOffset)
            {
                case 0:
                    int s = (int)o;
                    // Only the low 8 bits are kept, so 300 is written as 44.
                    b[1] = (byte)s;
                    break;
                case 1:
                    BusDevExpcMap mp = (BusDevExpcMap)o;
                    switch (mp)
                    {
                        // Inverse of the read table: Expc1 becomes 0x02 and Expc15 becomes 0x10,
                        // and no enum value writes code 1; an unlisted value leaves the byte as
                        // read.
                        case BusDevExpcMap.None: b[2] = 0x00; break;
                        case BusDevExpcMap.Expc1: b[2] = 0x02; break;
                        case BusDevExpcMap.Expc2: b[2] = 0x03; break;
                        case BusDevExpcMap.Expc3: b[2] = 0x04; break;
                        case BusDevExpcMap.Expc4: b[2] = 0x05; break;
                        case BusDevExpcMap.Expc5: b[2] = 0x06; break;
                        case BusDevExpcMap.Expc6: b[2] = 0x07; break;
                        case BusDevExpcMap.Expc7: b[2] = 0x08; break;
                        case BusDevExpcMap.Expc8: b[2] = 0x09; break;
                        case BusDevExpcMap.Expc9: b[2] = 0x0a; break;
                        case BusDevExpcMap.Expc10: b[2] = 0x0b; break;
                        case BusDevExpcMap.Expc11: b[2] = 0x0c; break;
                        case BusDevExpcMap.Expc12: b[2] = 0x0d; break;
                        case BusDevExpcMap.Expc13: b[2] = 0x0e; break;
                        case BusDevExpcMap.Expc14: b[2] = 0x0f; break;
                        case BusDevExpcMap.Expc15: b[2] = 0x10; break;
                    }
                    break;
                case 2:
                    bool b2 = (bool)o;
                    b[3] = (byte)(b2 ? 1 : 0);
                    break;
                case 3:
                    int v = (int)o;
                    // Bits above the low 16 are dropped; 4660 goes out as 0x12, 0x34.
                    b[4] = (byte)(v >> 8);
                    b[5] = (byte)(v & 0xff);
                    break;
                // An unknown DataOffset returns after the read without writing anything.
                default: return;
            }

            List<byte> w = new List<byte>();

            w.Add(0x46);// Write
            w.Add((byte)SlotOffset);
            w.Add((byte)0);
            // Copies record bytes 1 to 5 of the read reply, with the one patched field, after the
            // three-byte write header.
            for (int i = 0; i < 5; i++)
                w.Add(b[1 + i]);
            Con.ExchangePacket(w);


        }

    }
}
