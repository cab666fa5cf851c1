/*
 * Reads one supply voltage from a device. A 0x51 0x20 request returns three two-byte big-endian
 * readings. The DataOffset fixed at construction picks which reading is converted to volts.
 */
using System;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmSupply : PgmProtocol
    {
        protected int DataOffset;

        public PgmSupply(int ofst) :
            base()
        {
            DataOffset = ofst;
        }

        /// <summary>
        /// Scales a count to volts: count × 3.3 / 1024, then × (18 + 1) / 1 = 19, rounded to one
        /// decimal; 512 gives 1.65 × 19 = 31.35, which banker's rounding makes 31.4.
        /// </summary>
        protected decimal GetVoltage(int adcValue)
        {
            decimal n0 = 3.3m;
            decimal n6 = 18.0m;
            decimal n1 = 1.0m;
            decimal d0 = (decimal) adcValue;
            decimal d1 = d0 * n0 / 1024.0m;
            decimal d2 = d1 / n1 * (n6 + n1);
            d2 = Decimal.Round(d2, 1);
            return d2;
        }

        protected override object ReadObject()
        {
            List<byte> cmd = new List<byte>();
            cmd.Add((byte)0x51);
            cmd.Add((byte)0x20);
            // The third byte is DataOffset shifted right by four, so offsets 0–2 send 0 and 16–18
            // send 1.
            cmd.Add((byte)(DataOffset >> 4));

            Con.ExchangePacket(cmd);

            int adcValue;
            decimal res;

            switch (DataOffset)
            {
                case 0:
                case 16:
                    adcValue = ((int)cmd[1] << 8) | (int)cmd[2];
                    res = GetVoltage(adcValue);
                    return res;

                case 1:
                case 17:
                    adcValue = ((int)cmd[3] << 8) | (int)cmd[4];
                    res = GetVoltage(adcValue);
                    return res;
                case 2:
                case 18:
                    adcValue = ((int)cmd[5] << 8) | (int)cmd[6];
                    res = GetVoltage(adcValue);
                    return res;
            }
            // Any offset other than 0–2 or 16–18 returns null instead of a voltage.
            return null;
        }
    }
}
