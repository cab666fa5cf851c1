/*
 * Reads a 16-bit reading with command 0x49, 0x01 and converts it to a decimal temperature rounded
 * to one place.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmTemperature16 : PgmProtocol
    {
        protected override  object ReadObject()
        {
            List<byte> sb = new List<byte>();
            sb.Add((byte)0x49);
            sb.Add(0x01);
            Con.ExchangePacket(sb);
            // The reading carries an offset of 1000 tenths: raw 1250 gives (1250 - 1000) / 10 =
            // 25.0, and raw values below 1000 give negative results.
            decimal v = (((sb[1] << 8) + sb[2]) - 1000);
            v /= 10;
            decimal r = Math.Round(v, 1);
            return r;
        }
    }
}
