// Stand-in for an Ixneren device, for the lab: the readings of its ports and supplies, as they are started:
// PoE status (PgmPoeStatus, 51 03 port), port counters (PgmPortStats, 51 10 port offset) and supply voltages
// (PgmSupply, 51 20 idx; PgmSupply16, 49 10/11), worked out from those classes. A PoE restart
// (PgmRegSwitch 40 31 port: register 31, 0..15) is allowed to a User, as the front panel's port menu does it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace IxnerenDevice
{
    static class Readings
    {
        static readonly Dictionary<int, decimal[]> Poe = new Dictionary<int, decimal[]>();    // port: volts, mA, °C
        static readonly Dictionary<int, uint> Counters = new Dictionary<int, uint>();         // port << 8 | offset: register
        static decimal[][] Supply;                                                              // primary, secondary: min, avg, max

        /// <summary>
        /// --poe PORT=VOLTS/MA/CELSIUS, e.g. 0=48.5/230/35.5
        /// </summary>
        public static void AddPoe(string s)
        {
            string[] a = s.Split('=', '/');
            if (a.Length != 4) throw new ArgumentException("--poe PORT=VOLTS/MA/CELSIUS");
            Poe[int.Parse(a[0])] = a.Skip(1).Select(Dec).ToArray();
        }

        /// <summary>
        /// --counter PORT:OFFSET=VALUE, the counter register (the program shows it times 4), e.g. 0:14=1000
        /// </summary>
        public static void AddCounter(string s)
        {
            string[] a = s.Split(':', '=');
            if (a.Length != 3) throw new ArgumentException("--counter PORT:OFFSET=VALUE");
            Counters[Num(a[0]) << 8 | Num(a[1])] = uint.Parse(a[2]);
        }

        /// <summary>
        /// --supply PRIMARY/SECONDARY in volts, each V or MIN:AVG:MAX, e.g. 24.1/11.9:12.0:12.2
        /// </summary>
        public static void SetSupply(string s)
        {
            string[] a = s.Split('/');
            if (a.Length != 2) throw new ArgumentException("--supply PRIMARY/SECONDARY");
            Supply = a.Select(x => x.Split(':').Select(Dec).ToArray()).Select(v => v.Length == 3 ? v : new[] { v[0], v[0], v[0] }).ToArray();
        }

        /// <summary>
        /// The data of a reading that was started with, else null.
        /// </summary>
        public static byte[] Answer(byte[] q)
        {
            decimal[] p;
            uint c;
            if (q[0] == 0x51 && q.Length == 3 && q[1] == 0x03 && Poe.TryGetValue(q[2], out p))
                return Words(p[0] * 10, p[1], p[2] * 10);
            if (q[0] == 0x51 && q.Length == 4 && q[1] == 0x10 && Counters.TryGetValue(q[2] << 8 | q[3], out c))
                return new[] { (byte)(c >> 24), (byte)(c >> 16), (byte)(c >> 8), (byte)c };
            if (q[0] == 0x51 && q.Length == 3 && q[1] == 0x20 && Supply != null && q[2] <= 1)
            {
                decimal[] v = Supply[q[2] == 1 ? 0 : 1];   // 1 primary, 0 secondary
                return Words(Adc(v[1]), Adc(v[0]), Adc(v[2]));
            }
            if (q[0] == 0x49 && q.Length == 2 && (q[1] == 0x10 || q[1] == 0x11) && Supply != null)
                return Words(Supply[q[1] == 0x11 ? 0 : 1][1] * 10);
            return null;
        }

        /// <summary>
        /// Login level a write needs: a PoE restart a User, anything else the Master.
        /// </summary>
        public static int WriteLevel(byte[] q)
        {
            return q[0] == 0x40 && q.Length >= 3 && q[1] == 31 && q[2] < 16 ? 1 : 2;
        }

        // the ADC value PgmSupply.GetVoltage turns back into the voltage: 3.3 V reference, 1:19 divider
        static decimal Adc(decimal volts)
        {
            return Math.Round(volts * 1024m / (3.3m * 19m));
        }

        static byte[] Words(params decimal[] v)
        {
            return v.SelectMany(x => { int n = (int)Math.Round(x); return new[] { (byte)(n >> 8), (byte)n }; }).Concat(new byte[10]).ToArray();
        }

        static decimal Dec(string s)
        {
            return decimal.Parse(s, CultureInfo.InvariantCulture);
        }

        static int Num(string s)
        {
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s.Substring(2), 16) : int.Parse(s);
        }
    }
}
