/*
 * Reads a 16-bit signed reading with command 0x49, 0x01 and decodes it as fixed point with four
 * fraction bits, returning a decimal rounded to one place.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmTemperatureBb22 : PgmProtocol
    {

        protected override  object ReadObject()
        {
            List<byte> sb = new List<byte>();
            sb.Add((byte)0x49);
            sb.Add(0x01);
            Con.ExchangePacket(sb);

            int code = (sb[1] << 8) + sb[2];
            int data = code;

            // When bit 15 is set, the two's complement gives the magnitude in the low bits; for
            // example, 0xFFF8 leaves 8 there, which decodes to 0.5 and is negated to -0.5 below.
            if ((data & 0x8000) == 0x8000)
                data = (~data + 1);

            // Bits 4 to 10 hold the whole part and bits 0 to 3 the sixteenths; for example, 0x0191
            // gives 25 + 1/16 = 25.0625, returned as 25.1.
            int upper = ((data >> 4) & 0x7F);
            int lower = (data & 0x0F);

            float f = 0;
            f = 0;
            float b = 1;

            if ((lower & 8) == 8)
                f += (b / 2);

            if ((lower & 4) == 4)
                f += (b / 4);

            if ((lower & 2) == 2)
                f += (b / 8);

            if ((lower & 1) == 1)
                f += (b / 16);

            f += upper;

            // The sign is taken from the original code, because data has already been made
            // positive.
            if ((code & 0x8000) == 0x8000)
                f = 0 - f;

            decimal v = Math.Round((decimal)f, 1);
            return v;
        }
    }
}
