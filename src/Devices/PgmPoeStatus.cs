/*
 * Reads one status value for a port by exchanging a request made of the PGM_MGMT_PD_IF_RD code, 3
 * and the port number. DataOffset then picks which 16-bit reading of the reply is decoded and
 * scaled to a decimal.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    #region :: class PgmPoeStatus

    public class PgmPoeStatus : PgmProtocol
    {
        /// <summary>
        /// DataOffset is 0, 1 or 2 for the three readings; any other value makes a read return
        /// null.
        /// </summary>
        protected int Port, DataOffset;

        public PgmPoeStatus(int port, int ofst)
        {
            Port = port;
            DataOffset = ofst;
        }

        protected override object ReadObject()
        {
            List<byte> BufSend = new List<byte>();
            BufSend.Add((byte)Navigator.ControlCodes.PGM_MGMT_PD_IF_RD);
            BufSend.Add((byte)3);
            BufSend.Add((byte)Port);
            Con.ExchangePacket(BufSend);

            int num;
            decimal value;

            switch (DataOffset)
            {
                case 0:
                    {
                        // Big-endian pair in tenths: bytes 0x01 and 0xE0 give 480 and so 48.0;
                        // values above 66 read as 0.
                        num = (BufSend[1] << 8) | BufSend[2];
                        value = num;
                        value /= 10;
                        if (value > 66) { value = 0; };
                        return value;
                    }
                case 1:
                    {
                        num = (BufSend[3] << 8) | BufSend[4];
                        value = num;
                        // Thousandths rounded to three places; anything above 1 reads as 0.
                        value = value / 1000;
                        value = decimal.Round(value, 3);
                        if (value > 1) { value = 0; };
                        return value;
                    }
                case 2:
                    {
                        // The short cast makes the pair signed: 0xFF and 0x9C give -100 and so
                        // -10.0 rather than 6543.6; results outside -40 to 70 read as 0.
                        num = (short)((BufSend[5] << 8) | BufSend[6]);
                        value = num;
                        value = value / 10;
                        if (value > 70) { value = 0; };
                        if (value < -40) { value = 0; };
                        return value;
                    }
                default:
                    {
                        return null;
                    }
            }
        }
    }
    #endregion
}
