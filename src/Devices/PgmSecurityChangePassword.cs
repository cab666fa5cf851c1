/*
 * Write-only handler that sends a password for one level: command 0x26, the level byte, then the
 * string padded with NUL to 16 characters, with each character cast to a byte.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class PgmSecurityChangePassword : PgmProtocol
    {
        private int Level;

        public PgmSecurityChangePassword(int lev)
        {
            Level = lev;
        }

        protected override void WriteObject(object o)
        {
            string v = (string)o;
            List<byte> sb = new List<byte>();
            sb.Add(0x26);
            sb.Add((byte)Level);
            // PadRight does not shorten longer strings, but the loop takes only the first 16
            // characters, and each char keeps only its low 8 bits.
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
