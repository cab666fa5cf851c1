/*
 * Reads and writes one field of an expander input pin. Reads fetch the pin record and return
 * either the negation bit or the 16-bit pulse value, chosen by DataOffset. Writes fetch the same
 * record, patch that one field and send all three data bytes back.
 */
using System.Collections.Generic;


namespace Rensatix.Devices
{
    // Input pin of an expander: read Addr+1 exp pin -> 00 flags(bit0 negation) pulseH pulseL, write Addr exp pin (3 bytes)
    public class PgmInputConfig : PgmProtocol
    {
        protected int DataOffset;
        protected int Exp;
        protected int Pin;
        protected int Addr;

        /// <summary>
        /// Defaults the address to 0x40, so reads use 0x41 and writes use 0x40.
        /// </summary>
        public PgmInputConfig(int ofst, int exp, int pin) : this(ofst, exp, pin, 0x40) 
        {
        }
        
        public PgmInputConfig(int ofst, int exp, int pin, int addr) //addr offset
        {
            DataOffset = ofst;
            Exp = exp;
            Pin = pin;
            Addr = addr;
        }

        protected override object ReadObject()
        {
            List<byte> rcv = new List<byte>();
            rcv.Add((byte)(Addr + 1));
            rcv.Add((byte)Exp);
            rcv.Add((byte)Pin);

            // The reply is read back from the same list, so ExchangePacket must leave the response
            // in it.
            Con.ExchangePacket(rcv);

            // DataOffset 0 selects the negation flag. Any other offset selects the big-endian
            // pulse value; for example, reply bytes 01 F4 give 500.
            if (DataOffset == 0) //Negation
            {
                return ((rcv[1] & 1) > 0);
            }
            else //2 Bajty
            {
                return ((rcv[2] << 8) | rcv[3]);
            }
        } 

        
        protected override void WriteObject(object o)
        {
            List<byte> send = new List<byte>();
            send.Add((byte)(Addr + 1));
            send.Add((byte)Exp);
            send.Add((byte)Pin);

            // Reading first keeps the field that this write does not change.
            Con.ExchangePacket(send);

            
            int i;
            if (DataOffset == 0)
            {
                i = send[1];
                // Only bit 0 changes; the other flag bits keep the values just read.
                i &= ~1;
                if ((bool)o)
                {
                    i |= 1;
                }
                send[1] = (byte)i;
            }
            else
            {
                i = (int)o;
                // Only the low 16 bits are sent, high byte first, so a value above 65535 loses its
                // upper bits.
                send[2] = (byte)(i >> 8);
                send[3] = (byte)(i & 0xFF);
            }

            List<byte> send2 = new List<byte>();
            send2.Add((byte)Addr);
            send2.Add((byte)Exp);
            send2.Add((byte)Pin);

            // Copies reply bytes 1..3 after the Addr, Exp, Pin header.
            for (int j = 0; j < 3; j++)
            {
                send2.Add(send[1 + j]);
            }

            Con.ExchangePacket(send2);
        }
    }
}
