/*
 * Reads and writes a device serial number as a PgmProtocol object. Reading sends command 0x13 and
 * decodes the serial from the exchanged list starting at index 1. Writing sends command 0x12
 * followed by seven packed bytes.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmBasicSerial : PgmProtocol
    {
        protected override object ReadObject()
        {
            List<byte> _data = new List<byte>();
            _data.Add((byte)0x13);
            Con.ExchangePacket(_data);
            String result = GetSerial(_data, 1);
            return result;
        }

        protected override void WriteObject(object o)
        {
            Int32[] serial = new Int32[7];
            String sser = (string)o;
            // The string must hold at least 14 digits, and each pair becomes one BCD byte: "42"
            // gives 4 << 4 | 2 = 0x42. Shorter strings or non-digits throw.
            for (Int32 i = 0; i < 7; i++)
            {
                String tmp = sser.Substring(i * 2, 2);
                Int32 jj = Int32.Parse(tmp);
                Int32 j1 = jj / 10;
                Int32 j0 = jj % 10;
                serial[i] = (j1 << 4) | (j0 & 0x0f);

            }
            List<byte> _data = new List<byte>();
            _data.Add((byte)0x12);
            for (Int32 i = 0; i < 7; i++)
            {
                _data.Add((byte)serial[i]);
            }

            Con.ExchangePacket(_data);
        }
    }
}
