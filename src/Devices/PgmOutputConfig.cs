/*
 * Reads and writes one output setting of an expander pin. Reading sends Addr plus one, Exp and Pin
 * and then inspects the list afterwards: with DataOffset 0 the result is bit B of byte 1 as a
 * bool, otherwise bytes 2 and 3 as a big-endian int. Writing reads first, patches that field and
 * sends Addr, Exp, Pin and bytes 1 to 3 back.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmOutputConfig : PgmProtocol
    {
        protected int DataOffset;
        protected int Exp;
        protected int Pin;
        protected int B;
        protected int Addr;

        /// <summary>
        /// Uses 0x72 as the write command, so reads go out as 0x73.
        /// </summary>
        public PgmOutputConfig(int ofst, int exp, int pin, int b) : this(ofst, exp, pin, b, 0x72) 
        {
        }
        
        public PgmOutputConfig(int ofst, int exp, int pin, int b, int addr) //addr offset
        {
            DataOffset = ofst;
            Exp = exp;
            Pin = pin;
            B = b;
            Addr = addr;
        }

        protected override object ReadObject()
        {
            List<byte> rcv = new List<byte>();
            rcv.Add((byte)(Addr + 1));
            rcv.Add((byte)Exp);
            rcv.Add((byte)Pin);

            Con.ExchangePacket(rcv);

            if (DataOffset == 0) //OutputType
            {
                // E.g. B = 3 and byte 1 = 0x0C: 0x0C & 0x08 = 8, which is above 0, so the result
                // is true.
                return ((rcv[1] & (1 << B)) > 0);
            }
            else //2 Bajty
            {
                // E.g. bytes 0x01 and 0x2C give 0x012C = 300.
                return ((rcv[2] << 8) | rcv[3]);
            }
        } 

        
        /// <summary>
        /// The read comes first so the other bits of byte 1 and the other field are sent back
        /// unchanged.
        /// </summary>
        protected override void WriteObject(object o)
        {
            List<byte> send = new List<byte>();
            send.Add((byte)(Addr + 1));
            send.Add((byte)Exp);
            send.Add((byte)Pin);

            Con.ExchangePacket(send);

            
            int i;
            if (DataOffset == 0)
            {
                i = send[1];
                i &= ~(1 << B);
                if ((bool)o)
                {
                    i |= (1 << B);
                }
                send[1] = (byte)i;
            }
            else
            {
                i = (int)o;
                send[2] = (byte)(i >> 8);
                send[3] = (byte)(i & 0xFF);
            }

            List<byte> send2 = new List<byte>();
            send2.Add((byte)Addr);
            send2.Add((byte)Exp);
            send2.Add((byte)Pin);

            for (int j = 0; j < 3; j++)
            {
                send2.Add(send[1 + j]);
            }

            Con.ExchangePacket(send2);
        }
    }
}
