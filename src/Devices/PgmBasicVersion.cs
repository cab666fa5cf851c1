/*
 * Reads a version number by sending command byte 0x03 and returning byte 2 of the reply, which
 * comes back in the same list.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmBasicVersion : PgmProtocol
    {
        protected override object ReadObject()
        {
            List<byte> cmd = new List<byte>();
            cmd.Add((byte)0x03);
            Con.ExchangePacket(cmd);

            int ramVersion = 0;
            ramVersion = (int)cmd[2];

            return ramVersion;
        }
    }
}
