/*
 * Sends a serial number to the device in a frame that starts 0x20 0x00, with two decimal digits
 * packed into each byte and zeros padded up to 18 bytes.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    // Security input frame 20 00: serial number (two decimal digits per BCD byte), 18 bytes
    public class PgmSecuritySerial : PgmProtocol
    {
        protected override void WriteObject(object o)
        {
            string serial = (string)o;
            List<byte> packet = new List<byte>();
            packet.Add(0x20);
            packet.Add(0x00);
            // Digits are taken in pairs, so with an odd length the last digit is not sent.
            for (int i = 0; i + 1 < serial.Length; i += 2)
            {
                int x = int.Parse(serial.Substring(i, 2));
                // Example: "42" puts 4 in the high nibble and 2 in the low nibble, giving the byte
                // 0x42.
                packet.Add((byte)((x / 10) << 4 | (x % 10)));
            }
            // Two header bytes plus sixteen data bytes make 18. The padding only adds bytes and
            // never removes any.
            while (packet.Count < 18)
            {
                packet.Add(0);
            }
            Con.ExchangePacket(packet);
        }
        public PgmSecuritySerial()
        {
        }
    }
}
