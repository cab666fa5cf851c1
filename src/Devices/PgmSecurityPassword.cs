/*
 * Three protocol objects, each building a command as a byte list and sending it through
 * Con.ExchangePacket. The list is read after the exchange, so it comes back holding the reply.
 * PgmIpEnable reads a flag from the reply to 0x69 and writes it by read-modify-write under 0x68.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmIpEnable : PgmProtocol
    {
        /// <summary>
        /// Zero-based position of the flag after the command byte. An offset of 2, for example,
        /// uses packet[3].
        /// </summary>
        protected int DataOffset;

        public PgmIpEnable(int ofst)
        {
            this.DataOffset = ofst;
        }
        protected override object ReadObject()
        {
            List<byte> packet = new List<byte>();
            packet.Add((byte)0x69);
            Con.ExchangePacket(packet);
            // Any nonzero byte counts as enabled.
            return packet[1 + DataOffset] > 0;
        }
        protected override void WriteObject(object o)
        {
            bool en = (bool)o;
            List<byte> packet = new List<byte>();
            packet.Add((byte)0x69);
            // Reading first lets every other reply byte go back unchanged. Only the flag and the
            // command byte are replaced.
            Con.ExchangePacket(packet);
            packet[1 + DataOffset] = (byte)(en ? 0x01 : 0x00);
            packet[0] = (byte)0x68;
            Con.ExchangePacket(packet);
        }
    }
    public class PgmSecurityPassword : PgmProtocol
    {
        protected override void WriteObject(object o)
        {
            string password = (string)o;
            List<byte> packet = new List<byte>();
            packet.Add(0x20);
            packet.Add(0x02);
            // Short passwords are padded with NUL characters to 16, and the loop sends only the
            // first 16 characters. Each character keeps its low 8 bits, so "abc" becomes three
            // bytes followed by 13 zeros.
            string p = password.PadRight(16, (char)0x00);
            for (int i = 0; i < 16; i++)
            {
                packet.Add((byte)p[i]);
            }
            while (packet.Count < 18)
            {
                packet.Add(0);
            }
            Con.ExchangePacket(packet);
        }
        public PgmSecurityPassword()
        {
        }
    }
    public class PgmSecurityDoLogin : PgmProtocol
    {
        /// <summary>
        /// The argument is ignored, and the same two-byte command is always sent.
        /// </summary>
        protected override void WriteObject(object o)
        {
            List<byte> packet = new List<byte>();
            packet.Add(0x22);
            packet.Add(0x01);
            Con.ExchangePacket(packet);
        }


        public PgmSecurityDoLogin()
        {
        }
    }
}
