/*
 * Reads and writes trap settings addressed by a pair of offsets. ReadObject sends 0xB5 with both
 * offsets, builds a big-endian 32-bit value from reply bytes 1 to 4, and returns it as a bool or
 * an int depending on DataOffset. WriteObject sends 0xB4 with both offsets followed by four value
 * bytes. The flag and number offset groups must stay the same in both switches.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmTrap16 : PgmProtocol
    {
        /// <summary>
        /// 0x05 is one of the flag offsets, so it is read and written as a bool.
        /// </summary>
        public enum e { IpWatchStatusChanged = 0x05 }

        protected int DataOffset;
        protected int DataOffset2;
        /// <summary>
        /// Bit position tested when offset 0x02 is read; other offsets ignore it.
        /// </summary>
        protected int What;

        public PgmTrap16(int d, int d2, int w)
        {
            DataOffset = d;
            DataOffset2 = d2;
            What = w;
        }

        /// <summary>
        /// Sets What to 0, so an 0x02 read tests bit 0.
        /// </summary>
        public PgmTrap16(int d, int d2)
            : this(d, d2, 0)
        {
            DataOffset = d;
            DataOffset2 = d2;
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            data.Add(0xB5);
            data.Add((byte)(DataOffset));
            data.Add((byte)(DataOffset2));

            Con.ExchangePacket(data);

            int val;
            // Bytes 1 to 4 come most significant first: 00 00 01 2C gives 300.
            val = data[1] << 24;
            val += data[2] << 16;
            val += data[3] << 8;
            val += data[4] << 0;

            switch (DataOffset)
            {
                case 0x01:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x11:
                case 0x12:
                case 0x20:
                case 0x22:
                case 0x24:
                case 0x26:
                case 0x28:
                case 0x30:
                case 0x31:
                case 0x32:
                case 0x33:
                case 0x34:
                case 0x35:
                case 0x36:
                case 0x37:
                case 0x38:
                case 0x39:
                    {
                        // A flag reads true for any positive value.
                        if (val > 0)
                            return true;
                        else
                            return false;
                    }
                case 0x02:
                    {
                        // Tests one bit of the value: with What set to 3, a value of 8 reads true
                        // and 4 reads false.
                        if ((val & 1 << What) > 0)
                            return true;
                        else
                            return false;
                    }
                case 0x10:
                    {
                        if (val > 0)
                            return true;
                        else
                            return false;
                    }

                case 0x13:
                case 0x14:
                case 0x21:
                case 0x23:
                case 0x25:
                case 0x27:
                case 0x29:
                    {
                        // Number offsets return the full 32-bit value.
                        return val;
                    }
            }
            // Unlisted offsets return null.
            return null;
        }


        protected override void WriteObject(object o)
        {
            List<byte> data = new List<byte>();
            data.Add(0xB4);
            data.Add((byte)DataOffset);
            data.Add((byte)DataOffset2);

            switch (DataOffset)
            {


                case 0x01:
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x10:
                case 0x11:
                case 0x12:
                case 0x20:
                case 0x22:
                case 0x24:
                case 0x26:
                case 0x28:
                case 0x30:
                case 0x31:
                case 0x32:
                case 0x33:
                case 0x34:
                case 0x35:
                case 0x36:
                case 0x37:
                case 0x38:
                case 0x39:
                    {
                        // Flags go out as three zero bytes followed by 1 or 0, so the read side
                        // sees a value of 1 or 0.
                        int val = ((bool)o) ? 1 : 0;
                        data.Add(0);
                        data.Add(0);
                        data.Add(0);
                        data.Add((byte)val);
                        break;
                    }
                case 0x02:
                    {
                        // The flag goes into the last byte as 0 or 1; What is not used on this
                        // path.
                        int val = ((bool)o) ? 1 : 0;
                        data.Add(0);
                        data.Add(0);
                        data.Add(0);
                        data.Add((byte)val);
                        break;
                    }
                case 0x13:
                case 0x14:
                case 0x21:
                case 0x23:
                case 0x25:
                case 0x27:
                case 0x29:
                    {
                        int val = (int)o;
                        // Splits the int into four bytes, most significant first: 0x01020304 is
                        // sent as 01 02 03 04.
                        int v1 = (val >> 24) & 0xFF;
                        int v2 = (val >> 16) & 0xFF;
                        int v3 = (val >> 8) & 0xFF;
                        int v4 = (val >> 0) & 0xFF;
                        data.Add((byte)v1);
                        data.Add((byte)v2);
                        data.Add((byte)v3);
                        data.Add((byte)v4);
                        break;
                    }
            }

            // An offset with no case sends only the command and the two offsets.
            Con.ExchangePacket(data);
        }

    }

}
