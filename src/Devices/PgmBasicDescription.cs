/*
 * Reads and writes a device description string as a fixed 16-byte field over the connection.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmBasicDescription : PgmProtocol
    {
        protected override object ReadObject()
        {
            List<byte> PreData = new List<byte>();
            PreData.Add(23);
            Con.ExchangePacket(PreData);

            // The reply is read from the same list after the exchange, decoded from offset 1.
            string name = GetDescription(PreData, 1);
            return name;
        }

        protected override void WriteObject(object o)
        {
            string name = o as string;

            List<byte> SetData = new List<byte>();
            SetData.Add(22);
            // The name is padded with zeros or cut at 16 chars; each char is cast to a byte, which
            // keeps only its low 8 bits.
            for (int i = 0; i < 16; i++)
            {
                if (i < name.Length)
                    SetData.Add((byte)name[i]);
                else
                    SetData.Add(0);
            }

            Con.ExchangePacket(SetData);
        }
    }
}
