/*
 * Sends seven BCD bytes built from a digit string, using WritePacket so no reply is read.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmSecurityDoUsbReset : PgmProtocol
    {
        protected override void WriteObject(object o)
        {
            int[] days = new int[7];
            // o must be a string of at least 14 digit characters; a shorter string makes Substring
            // throw and non-digits make int.Parse throw.
            string sdays = (string)o;
            for (int i = 0; i < days.Length; i++)
            {
                // each two decimal digits become one BCD byte, e.g. "11" -> 0x11
                string s1 = sdays.Substring(2 * i, 2);
                int x = int.Parse(s1);
                int hi = x / 10;
                int lo = x % 10;
                days[i] = hi << 4 | (lo & 0x0f);
            }
            List<byte> data = new List<byte>();
            data.Add((byte)Navigator.ControlCodes.PGM_DO_USB_RESET);
            for (int i = 0; i < days.Length; i++)
            {
                data.Add((byte)days[i]);
            }
            Con.WritePacket(data);
        }
    }
}
