/*
 * Sends a password as an 18-byte packet: the two header bytes 0x20 and 0x03, followed by 16 bytes
 * taken from the string padded with zero characters.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;


namespace Rensatix.Devices
{
    public class PgmSecurityString2 : PgmProtocol
    {
        protected override void WriteObject(object o)
        {
            String Pw = (String)o;

            // Password zusammenbasteln
            List<byte> tx = new List<byte>();
            tx.Add(0x20);
            tx.Add(0x03);

            // Strings longer than 16 characters are cut to their first 16 by the loop, and each
            // char keeps only its low 8 bits when cast to byte.
            String pres = Pw.PadRight(16, '\0');

            for (int i = 0; i < 16; i++)
            {
                tx.Add((byte)pres[i]);
            }

            while (tx.Count < 18)
                tx.Add(0x00);

            Con.ExchangePacket(tx);
        }
    }

}
