/*
 * Reads and writes a device's product identity over the PgmProtocol connection. Reading sends the
 * single request byte 17 and passes the exchanged buffer to GetProduct. Writing turns a
 * ProductIxneren value into a four-byte packet: the byte 16, a letter code, a number, and a byte
 * holding two more numbers in its high and low nibbles.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmBasicProduct : PgmProtocol
    {
        protected override object ReadObject()
        {
            byte Adr = 17;

            List<byte> PkgSend = new List<byte>();
            PkgSend.Add(Adr);
            // The buffer is read again after this call, so the reply is expected to come back in
            // the same list that carried the request.
            Con.ExchangePacket(PkgSend);
            ProductIxneren res = GetProduct(PkgSend, 1);

            return res;
        }

        protected override void WriteObject(object o)
        {
            ProductIxneren Product = (ProductIxneren)o;

            char p1 = '?';
            int p2 = 0;
            int p3 = 0;
            int p4 = 0;

            // Each product maps to a letter and three numbers; for example Device2G217E gives 'H',
            // 2, 1 and 7.
            switch (Product)
            {
                case ProductIxneren.Device200M14: { p1 = 'V'; p2 = 1; p3 = 1; p4 = 1; break; }
                case ProductIxneren.Device200M23: { p1 = 'S'; p2 = 2; p3 = 0; p4 = 3; break; }
                case ProductIxneren.Device2G214: { p1 = 'G'; p2 = 2; p3 = 1; p4 = 4; break; }
                case ProductIxneren.Device2G210: { p1 = 'G'; p2 = 2; p3 = 1; p4 = 0; break; }
                case ProductIxneren.Device2G014: { p1 = 'G'; p2 = 0; p3 = 1; p4 = 4; break; }

                case ProductIxneren.Device2G214E: { p1 = 'H'; p2 = 2; p3 = 1; p4 = 4; break; };
                case ProductIxneren.Device2G210E: { p1 = 'H'; p2 = 2; p3 = 1; p4 = 0; break; };
                case ProductIxneren.Device2G230E: { p1 = 'H'; p2 = 2; p3 = 3; p4 = 0; break; };
                case ProductIxneren.Device2G217E: { p1 = 'H'; p2 = 2; p3 = 1; p4 = 7; break; };
                case ProductIxneren.Device2G014E: { p1 = 'H'; p2 = 0; p3 = 1; p4 = 4; break; };
                case ProductIxneren.Device2G201E: { p1 = 'H'; p2 = 2; p3 = 0; p4 = 1; break; };
                case ProductIxneren.Device2G018E: { p1 = 'H'; p2 = 0; p3 = 1; p4 = 8; break; };

                // 236 still fits in one byte, so the cast when building the packet keeps it
                // unchanged.
                case ProductIxneren.Device2G018EC: { p1 = 'H'; p2 = 236; p3 = 1; p4 = 8; break; };

                case ProductIxneren.Device2GRSE4: { p1 = 'H'; p2 = 4; p3 = 0; p4 = 0; break; };
                case ProductIxneren.Device2GRSE5: { p1 = 'H'; p2 = 5; p3 = 0; p4 = 0; break; };
                case ProductIxneren.Device2GRSE6: { p1 = 'H'; p2 = 6; p3 = 0; p4 = 0; break; };

                case ProductIxneren.Device200M214: { p1 = 'M'; p2 = 2; p3 = 1; p4 = 4; break; };
                case ProductIxneren.Device200M210: { p1 = 'M'; p2 = 2; p3 = 1; p4 = 0; break; };

                case ProductIxneren.Device200M214E: { p1 = 'N'; p2 = 2; p3 = 1; p4 = 4; break; };
                case ProductIxneren.Device200M201E: { p1 = 'N'; p2 = 2; p3 = 0; p4 = 1; break; };
                case ProductIxneren.Device200M210E: { p1 = 'N'; p2 = 2; p3 = 1; p4 = 0; break; };

                case ProductIxneren.Device200MRSE4: { p1 = 'N'; p2 = 4; p3 = 0; p4 = 0; break; };
                case ProductIxneren.Device200MRSE5: { p1 = 'N'; p2 = 5; p3 = 0; p4 = 0; break; };
                case ProductIxneren.Device200MRSE6: { p1 = 'N'; p2 = 6; p3 = 0; p4 = 0; break; };

                case ProductIxneren.DeviceRingIo: { p1 = 'R'; p2 = 0; p3 = 0; p4 = 0; break; }
                case ProductIxneren.DeviceLan485: { p1 = 'L'; p2 = 0; p3 = 0; p4 = 0; break; };
                case ProductIxneren.DeviceLan485Mini: { p1 = 'L'; p2 = 0; p3 = 0; p4 = 5; break; };
                case ProductIxneren.DeviceLan232Mini: { p1 = 'L'; p2 = 0; p3 = 0; p4 = 6; break; };
                case ProductIxneren.DeviceBackbone22: { p1 = 'B'; p2 = 0; p3 = 0; p4 = 0; break; };

                // Products with no mapping return here, so nothing is sent to the device.
                default: return;
            }

            List<byte> BufSend = new List<byte>();
            BufSend.Add((byte)16);
            BufSend.Add((byte)p1);
            BufSend.Add((byte)p2);
            // p3 goes into the high nibble and p4 into the low one; with p3 = 1 and p4 = 7 this
            // byte is 0x17. Only p4 is masked, so p3 has to stay below 16 to remain in its nibble.
            BufSend.Add((byte)((p3 << 4) | (p4 & 0x0f)));

            Con.ExchangePacket(BufSend);
        }
    }
}
