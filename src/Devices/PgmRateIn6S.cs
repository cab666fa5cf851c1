/*
 * Reads and writes one field of a per-slot, per-port rate-limit policing block of eight 16-bit
 * words, where DataOffset 0 selects a rate value and 1 the enable flag. Both directions first
 * fetch the block with the read control code and unpack it into the same fields. WriteObject then
 * changes the selected field, packs everything back into the words, masks some words and sends the
 * block with the write control code. For moderate rates the stored fields are chosen so that the
 * read formula gives the written value back.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmRateIn6S : PgmProtocol
    {
        /// <summary>
        /// Selects the field: 0 is the rate and 1 is the enable flag. Any other value makes reads
        /// return null and makes writes resend the block with only the masking applied.
        /// </summary>
        protected int DataOffset;
        protected int Slot;
        protected int Port;

        public PgmRateIn6S(int s, int p, int d)
        {
            this.Slot = s;
            this.Port = p;
            this.DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> tx = new List<byte>();

            // The request is the control code, slot, port and a zero byte. The reply is read back
            // out of tx and must hold at least 17 bytes, because the loop below reads tx[1]
            // through tx[16].
            tx.Add((byte)Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_RD);
            tx.Add((byte)Slot);
            tx.Add((byte)Port);
            tx.Add((byte)0);
            Con.ExchangePacket(tx);

            int[] Vals = new int[8];

            // Word i is big-endian from tx[1+2i] and tx[2+2i], e.g. bytes 0x12 and 0x34 give
            // 0x1234.
            for (int i = 0; i < Vals.Length; i++)
            {
                int h = tx[1 + 2*i]; int l = tx[2 + 2*i];
                Vals[i] = (h << 8) + l;
            }

            // w1 is the low 12 bits of word 1. t1 is 24 bits, with its low 12 bits in bits 4-15 of
            // word 3 and its high 12 bits in the low 12 bits of word 4. t2 is word 5 plus the low
            // byte of word 6 as bits 16-23. Bit 15 of word 0 is the enable flag.
            int w1 = Vals[1] & 0xFFF;
            int w2 = Vals[2];
            int t1 = ((Vals[3] >> 4) & 0xFFF) + ((Vals[4] & 0xFFF) << 12 );
            int t2 = Vals[5] + ((Vals[6] & 0xFF) << 16); // 24 Bit Registerbreite
            bool Enable = (Vals[0] & 0x8000) > 0;

            switch (DataOffset)
            {
                case 0:
                        int val = 0;

                        try
                        {
                            // Integer division runs left to right; e.g. t2 - t1 = 6250000 with w1
                            // = 10 gives 50000000 / 10 / 1000 = 5000. A w1 of 0 throws
                            // DivideByZeroException, which is caught so the rate reads as 0.
                            val = 8 * (t2 - t1) / w1 / 1000;
                        }
                        catch
                        {
                            val = 0;
                        }

                        return val;

                case 1:
                            return Enable;
            }

            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> tx = new List<byte>();

            // The write starts by reading the current block, so fields it does not change keep
            // their device values.
            tx.Add((byte)Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_RD);
            tx.Add((byte)Slot);
            tx.Add((byte)Port);
            tx.Add((byte)0);

            Con.ExchangePacket(tx);

            int[] Vals = new int[8];

            for (int i = 0; i < Vals.Length; i++)
            {
                int h = tx[1 + 2 * i]; int l = tx[2 + 2 * i];
                Vals[i] = (h << 8) + l;
            }

            int w1 = Vals[1] & 0xFFF;
            int w2 = Vals[2];
            int t1 = ((Vals[3] >> 4) & 0xFFF) + ((Vals[4] & 0xFFF) << 12);
            int t2 = Vals[5] + ((Vals[6] & 0xFF) << 16); // 24 Bit Registerbreite
            bool Enable = (Vals[0] & 0x8000) > 0;
            
            switch (DataOffset)
            {
                case 0: int charge = (int)o;
                        
                    // t2 is fixed near the top of its 24-bit range and t1 is placed below it, so
                    // the span t2 - t1 carries the rate.
                    t2 = 16777200;
                    
                    // w1 is 100 below 1000, 10 below 10000 and 1 below 1000000. Zero, negative
                    // values (first raised to 0) and values of 1000000 or more keep the w1 read
                    // from the device.
                    if (charge <= 0)
                    {
                        charge = 0;
                        
                    }
                    else if( charge >0 && charge < 1000)
                    { 
                        w1=100; 
                    }
                    else if (charge < 10000)
                    {
                        w1=10; 
                    }
                    else if (charge < 1000000)
                    {
                        w1=1; 
                    }
                    
                    // The products are computed in long so they can't overflow int. E.g. charge
                    // 5000 gives w1 = 10, w2 = 50000000 / 3906250 = 12, and t1 = 16777200 -
                    // 6250000 = 10527200, which the read formula turns back into 5000.
                    w2 = (int)((long)charge * 1000 * w1 / 3906250);

                    // Math.Max stops t1 at 0 when the span would exceed t2, so very large rates
                    // saturate instead of going negative.
                    t1 = (int)System.Math.Max(0L, t2 - (long)charge * 1000 * w1 / 8);

                break;
                    
                case 1: 
                    // Enable
                    Enable = (bool)o;

                    break;
               }

               // Each field is written back into its own bits only, leaving the other bits of
               // shared words as they were read.
               Vals[1] &= ~0xFFF; 
               Vals[1] |= 0xFFF & (int)w1;

               Vals[2] = (int)w2;

               Vals[3] &= ~(0xFFF << 4);
               Vals[3] |= ((int)t1 & 0xFFF) << 4;
               Vals[4] &= ~(0xFFF << 0);
               Vals[4] |= ((int)t1 >> 12) & 0xFFF;

               Vals[5] = (int)(t2 & 0xFFFF);
               Vals[6] &= ~(0xFF << 0);
               Vals[6] |= ((int)t2 >> 16) & 0xFF;
               
               Vals[0] &= ~(1 << 15); 
               Vals[0] |= Enable?(1 << 15):0;

               // Tx nur mit den zur Verfügung stehenden Daten
               Vals[0] &= 0x8000;
               // After word 0 is cut down to its enable bit, word 3 gets bits 2 and 3 set (12),
               // word 6 loses bits 11-14, and word 7 keeps only bits 3-6 and 13 and then gets bits
               // 0-2 set.
               Vals[3] |= 12;
               Vals[6] &= ~(0xF << 11);
               Vals[7] &= (0xF << 3) | (1 << 13);
               Vals[7] |= (1 << 0) | (1 << 1) | (1 << 2);

               tx.Clear();
               // The write packet is the control code, slot, port, a zero byte and the eight words
               // big-endian, 20 bytes in all.
               tx.Add((byte)Navigator.ControlCodes.PGM_RATE_LIMIT_POLICING_WR);
               tx.Add((byte)Slot);
               tx.Add((byte)Port);
               tx.Add((byte)0);

               for (int i = 0; i < Vals.Length; i++)
               {
                   tx.Add((byte)((Vals[i] >> 8) & 0xFF));
                   tx.Add((byte)((Vals[i] >> 0) & 0xFF));
               }

               Con.ExchangePacket(tx);
        }
    }
}
