/*
 * Write-only handler that sends command 0x20, a fixed second byte of 4, and the string NUL-padded
 * or cut to 16 bytes.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class PgmSecurityString3 : PgmProtocol
    {
        protected override void WriteObject(object o)
        {
            string v = (string)o;
            List<byte> sb = new List<byte>();
            sb.Add(0x20);
            // This second byte is always 4 here, whereas PgmSecurityChangePassword takes it from
            // its level argument.
            sb.Add((byte)4);
            string ps16 = v.PadRight(16, '\0');
            for (int i = 0; i < 16; i++)
            {
                sb.Add((byte)ps16[i]);
            }

            while (sb.Count < 18)
            {
                sb.Add(0);
            }
            Con.ExchangePacket(sb);
        }
    }
}
