/*
 * Reads and writes one bus feature value over the device connection. Requests use command 0x71 and
 * writes use 0x70, each followed by 65 and the two offsets given to the constructor.
 */
using System.Collections.Generic;
namespace Rensatix.Devices
{
    public class PgmBusFeatures : PgmProtocol
    {
        protected int DataOffset;
        protected int DataOffset2;
        protected int What;


        public PgmBusFeatures(int d, int d2)
        {
            DataOffset = d;
            DataOffset2 = d2;
        }

        protected override object ReadObject()
        {
            List<byte> b = new List<byte>();

            b.Add(0x71);// Request
            b.Add((byte)65);
            b.Add((byte)DataOffset);
            b.Add((byte)DataOffset2);

            Con.ExchangePacket(b);

            switch (DataOffset)
            {
                // Only DataOffset 1 is decoded, as a big-endian 16-bit value from reply bytes 0
                // and 1; any other offset reads as null.
                case 1: return ((b[0] << 8) + b[1]);
            }
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> b = new List<byte>();

            b.Add((byte)0x70);// Write
            b.Add((byte)65);
            b.Add((byte)DataOffset);
            b.Add((byte)DataOffset2);
            switch (DataOffset)
            {
                // A value of 300 goes out as 0x01, 0x2C; for any other offset the header is sent
                // with no data bytes.
                case 1:
                    int v = (int)o;
                    b.Add((byte)(v >> 8));
                    b.Add((byte)v);
                    break;
            }
            Con.ExchangePacket(b);

        }

    }

}
