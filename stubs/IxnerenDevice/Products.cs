// Stand-in for an Ixneren device, for the lab: the 0x11 product bytes of each ProductIxneren name,
// worked out from PgmProtocol.GetProduct (src/Devices/Protocol2.cs), the program's own decoder.
using System;
using System.Collections.Generic;

namespace IxnerenDevice
{
    static class Products
    {
        // family char, byte 1 (x<<4|y), byte 2 (r1<<4|r2)
        static readonly Dictionary<string, byte[]> Table = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Device200M23", P('S', 0x02, 0x13) }, { "Device200M14", P('S', 0x01, 0x04) },
            { "Device200M214", P('M', 0x02, 0x14) }, { "Device200M210", P('M', 0x02, 0x10) },
            { "Device2G214", P('G', 0x02, 0x14) }, { "Device2G210", P('G', 0x02, 0x10) }, { "Device2G014", P('G', 0x00, 0x14) },
            { "Device200M214E", P('N', 0x02, 0x14) }, { "Device200M214EPlus", P('P', 0x02, 0x14) },
            { "Device200M210E", P('N', 0x02, 0x10) }, { "Device200M201E", P('N', 0x2D, 0x01) },
            { "Device2G214E", P('H', 0x02, 0x14) }, { "Device2G214EPlus", P('Q', 0x02, 0x14) },
            { "Device2G210E", P('H', 0x02, 0x10) }, { "Device2G201E", P('H', 0x2D, 0x01) },
            { "Device2G014E", P('H', 0x00, 0x14) }, { "Device2G018E", P('H', 0x00, 0x18) }, { "Device2G018EC", P('H', 0xEC, 0x18) },
            { "Device2G230E", P('H', 0x02, 0x30) }, { "Device2G217E", P('H', 0x02, 0x17) },
            { "Device2G6S116E", P('C', 0x55, 0x02) }, { "Device2G6S116F", P('C', 0x55, 0xF2) },
            { "Device200M204ECA", P('N', 0x2A, 0x04) }, { "Device200M204ECB", P('N', 0x2B, 0x04) },
            { "Device2G204ECA", P('H', 0x2A, 0x04) }, { "Device2G204ECB", P('H', 0x2B, 0x04) }, { "Device2G210EBT", P('H', 0x2C, 0x10) },
            { "Device2GRSE4", P('H', 0x04, 0x00) }, { "Device2GRSE5", P('H', 0x05, 0x00) }, { "Device2GRSE6", P('H', 0x06, 0x00) },
            { "Device200MRSE4", P('N', 0x04, 0x00) }, { "Device200MRSE5", P('N', 0x05, 0x00) }, { "Device200MRSE6", P('N', 0x06, 0x00) },
            { "Device200M104E4", P('N', 20, 4) }, { "Device200M104E4Plus", P('P', 20, 4) },
            { "Device200M104E5", P('N', 21, 4) }, { "Device200M104E5Plus", P('P', 21, 4) },
            { "Device2G104E4", P('H', 20, 4) }, { "Device2G104E4Plus", P('Q', 20, 4) },
            { "Device2G104E5", P('H', 21, 4) }, { "Device2G104E5Plus", P('Q', 21, 4) },
            { "Device2G2710F", P('H', 0x27, 0x10) }, { "Device2G10SF", P('H', 0x0A, 0xA0) },
            { "DeviceRingIo", P('R', 0x00, 0x00) },
            { "DeviceLan485", P('L', 0x00, 0x00) }, { "DeviceLan485Mini", P('L', 0x00, 0x05) }, { "DeviceLan232Mini", P('L', 0x00, 0x06) },
            { "DeviceBackbone22", P('B', 0x00, 0x00) },
            { "Device200MEva2", P('E', 0x02, 0x00) }, { "Device200MEva8", P('E', 0x02, 0x80) },
            { "Device200MAdam2", P('A', 0x02, 0x00) }, { "Device200MAdam8", P('A', 0x02, 0x80) }, { "DeviceEipi", P('E', 0x00, 0x01) },
            { "DeviceIplogDelta1", P('I', 209, 0) }, { "DeviceIplogDelta2", P('I', 210, 0) }, { "DeviceIplogDelta2GSM", P('I', 210, 1) },
            { "DeviceVoIPA", P('V', 10, 0) },
        };

        static byte[] P(char c, int b1, int b2)
        {
            return new byte[] { (byte)c, (byte)b1, (byte)b2 };
        }

        /// <summary>
        /// Product bytes for a ProductIxneren name (with or without the "Device" prefix), null if unknown.
        /// </summary>
        public static byte[] Find(string name)
        {
            byte[] b;
            if (Table.TryGetValue(name, out b) || Table.TryGetValue("Device" + name, out b))
                return (byte[])b.Clone();
            return null;
        }

        public static IEnumerable<string> Names { get { return Table.Keys; } }
    }
}
