/*
 * Reads data from an SFP module over 0xdd commands; Idx selects what is read, and there is no
 * write. Idx 1 returns whether reply byte 1 is nonzero. Idx 2 reads 128 bytes and returns a text
 * report with a hex dump, the vendor name and part number fields, and a checksum comparison. Any
 * other Idx returns null.
 */
using System.Collections.Generic;
using System.Text;

namespace Rensatix.Devices
{
    public class PgmSfp : PgmProtocol
    {
        protected int Idx;

        public PgmSfp(int idx)
        {
            Idx = idx;
        }

        protected override object ReadObject()
        {
            List<byte> pol = new List<byte>();
			// Only Idx 1 sends this request; for Idx 2 the list is cleared and refilled for each
			// read.
			if (Idx == 1) {
				pol.Add(0x0dd);
				pol.Add(0x04);
				pol.Add(0x04);
				pol.Add(0x04);
				pol.Add(0x04);
				pol.Add(0x04);
				Con.ExchangePacket(pol);        
			}

            switch (Idx)
            {
                case 1:
                    return (pol[1]>0 ? true : false) ;
                case 2:
                    {
                        System.Text.StringBuilder r = new System.Text.StringBuilder();
                        int[] w = new int[128];
                        // 16x nacteno 8
                        for (int i = 0; i < 16; i++)
                        {
                            pol.Clear();
                            pol.Add(0xdd);
                            pol.Add(0x05);
                            // The third byte is the start offset, 0, 8, ..., 120, and each reply
                            // carries 8 bytes after its first byte.
                            pol.Add((byte)(i * 8));
                            pol.Add(0);
                            pol.Add(0);
                            pol.Add(0);
                            Con.ExchangePacket(pol);
                            for (int j = 0; j < 8; j++) w[j + i * 8] = pol[1 + j];
                        }
                        // kontrolni vypis
                        for (int i = 0; i < 128; i++)
                        {
                            r.AppendFormat("{0:X2} ", w[i]);
                            if (i % 8 == 7) r.AppendLine("");
                        }
                        r.AppendLine("");
                        // vendor name
                        for (int i = 20; i <= 35; i++)
                        {
                            // Each byte is shown as a character followed by a space.
                            r.AppendFormat("{0} ", (char)w[i]);
                        }
                        r.AppendLine("");
                        // part number
                        for (int i = 40; i <= 55; i++)
                        {
                            r.AppendFormat("{0} ", (char)w[i]);
                        }
                        r.AppendLine("");
                        r.AppendLine("KONEC");

                        // checksum
                        int chk = 0;
                        // Bytes 0..62 are summed and reduced to the low 8 bits, then printed next
                        // to the value stored in byte 63 so the two can be compared; no error is
                        // raised if they differ.
                        for (int i = 0; i <= 62; i++)
                        {
                            chk = chk + w[i];
                        }
                        r.AppendFormat("Nacteno: {0:X2}", w[63]);
                        r.AppendLine();
                        chk = chk & 255;
                        r.AppendFormat("Vypocet: {0:X2} ", chk);
                        r.AppendLine();
                        r.AppendLine("KONEC");

                        return r.ToString();
                    }
                default: return null;
            }
        }
    }
}
