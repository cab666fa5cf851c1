/*
 * Reads and writes one field of a per-slot record over the connection. Command 0x43 with the slot
 * fetches the record, and command 0x42 writes it back. DataOffset chooses the field: 0 and 1 are
 * flags in reply bytes 1 and 2, and 2 is an integer in byte 3. A write fetches the record first,
 * so the two untouched fields are sent back unchanged.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmRingBb : PgmProtocol
    {
        protected int SlotOffset;
        protected int DataOffset;

        public PgmRingBb(int slot, int d)
        {
            SlotOffset = slot;
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> sb = new List<byte>();
            sb.Add(0x43);
            sb.Add((byte)(SlotOffset));
            Con.ExchangePacket(sb);

            // Bytes 1 to 3 are read from the same list after ExchangePacket, so the reply comes
            // back in the list that was sent.
            switch (DataOffset)
            {
                case 0:
                    if (sb[1] > 0)
                        return true;
                    else
                        return false;

                case 1:
                    if (sb[2] > 0)
                        return true;
                    else
                        return false;

                case 2:
                    int v = (int)sb[3];
                    return v;
            }

            // Any DataOffset other than 0, 1 or 2 gives null.
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> sb = new List<byte>();
            sb.Add((byte)0x43);
            sb.Add((byte)(SlotOffset));
            Con.ExchangePacket(sb);

            switch (DataOffset)
            {
                case 0:
                    bool b0 = (bool)o;
                    sb[1] = (byte)(b0 ? 1 : 0);
                    break;

                case 1:
                    bool b1 = (bool)o;
                    sb[2] = (byte)(b1 ? 1 : 0);
                    break;

                case 2:
                    int v = (int)o;
                    // The cast keeps only the low 8 bits; for example, 300 is written as 44.
                    sb[3] = (byte)(v);
                    break;

                default:
                    // With an unknown DataOffset, nothing is written after the initial read.
                    return;
            }
            List<byte> nsb = new List<byte>();
            nsb.Add((byte)0x42);
            nsb.Add((byte)SlotOffset);

            // Sends the three record bytes from the reply, one of them replaced, after the 0x42
            // and slot bytes.
            for (int i = 0; i < 3; i++)
                nsb.Add(sb[i + 1]);

            Con.ExchangePacket(nsb);
        }
    }
}
