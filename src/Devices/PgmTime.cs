/*
 * Two field-level accessors for network service settings, each picking one field by DataOffset.
 * PgmSntpEva reads with command 67 and writes with 66. It decodes a flag, an IP address, or a
 * 16-bit or 32-bit number stored high byte first. PgmSmtpSwitch reads with 133 and writes with
 * 132, handling a flag or a string of up to 32 characters split across two 16-byte blocks, the
 * second at DataOffset + 16. Neither class reads before writing; each builds the frame from o and
 * pads it with zeros to a fixed length.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// Programming of sntp/eva (7 bytes)
    /// </summary>
    internal class PgmSntpEva : PgmProtocol
    {
        /// <summary>
        /// Data offset
        /// </summary>
        protected int DataOffset;

        /// <summary>
        /// d decides both the field and the type o must have: 0 is bool, 1 or 2 is IpAddr, and 3 to
        /// 5 is int.
        /// </summary>
        public PgmSntpEva(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(67);
            cmds.Add((byte)DataOffset);
            Con.ExchangePacket(cmds);

            switch (DataOffset)
            {
                case 0:
                    // Any nonzero byte reads as true.
                    if (cmds[1] > 0) return true; else return false;
                case 1:
                case 2:
                    byte[] b = new byte[4];
                    for (int i = 0; i < 4; i++)
                        b[i] = cmds[1 + i];
                    // The four reply bytes become the address in the order received.
                    IpAddr d = new IpAddr(b);
                    return d;
                case 3:
                    // For example, reply bytes 0x00 and 0x7B give 123.
                    int p = (cmds[1] << 8) | cmds[2];
                    return p;
                case 4: // unixtime interval
                    int ux = 0;
                    // Big-endian: bytes 0x00, 0x00, 0x0E and 0x10 give 3600. A first byte of 0x80
                    // or more makes the int negative.
                    ux |= cmds[1] << 24;
                    ux |= cmds[2] << 16;
                    ux |= cmds[3] << 8;
                    ux |= cmds[4];
                    return ux;
                // Offset 5 decodes exactly like offset 4.
                case 5:
                    ux = 0;
                    ux |= cmds[1] << 24;
                    ux |= cmds[2] << 16;
                    ux |= cmds[3] << 8;
                    ux |= cmds[4];
                    return ux;
            }
            // Offsets above 5 return null.
            return null;
        }

        protected override void WriteObject(object o)
        {
            // Unlike the read-modify-write classes, nothing is read first here.
            List<byte> cmds = new List<byte>();
            cmds.Add(66);
            cmds.Add((byte)DataOffset);

            switch (DataOffset)
            {
                case 0:
                    int i = ((bool)o) ? 1 : 0;
                    cmds.Add((byte)i);
                    break;
                case 1:
                case 2:
                    IpAddr ip = (IpAddr)o;
                    i = 0;
                    for (; i < 4; i++)
                        cmds.Add(ip.AddrBytes[i]);
                    break;
                case 3:
                    i = (int)o;
                    int ip1 = i >> 8;
                    // Values above 0xFFFF lose their high bits, since only two bytes are sent.
                    int ip2 = (i & 0xFF);
                    cmds.Add((byte)ip1);
                    cmds.Add((byte)ip2);
                    break;
                case 4:
                    i = (int)o;
                    cmds.Add((byte)((i >> 24) & 0xFF));
                    cmds.Add((byte)((i >> 16) & 0xFF));
                    cmds.Add((byte)((i >> 8) & 0xFF));
                    cmds.Add((byte)(i & 0xFF));
                    break;
                case 5:
                    i = (int)o;
                    cmds.Add((byte)((i >> 24) & 0xFF));
                    cmds.Add((byte)((i >> 16) & 0xFF));
                    cmds.Add((byte)((i >> 8) & 0xFF));
                    cmds.Add((byte)(i & 0xFF));
                    break;
            }

            // Pads the frame to 7 bytes: command, offset and five data bytes. An IP write has 6
            // bytes and gets one zero; a flag write gets four.
            int count = 7 - cmds.Count;
            for (; count > 0; count--)
                cmds.Add((byte)0);

            Con.ExchangePacket(cmds);
        }
    }

    /// <summary>
    /// Programming of smtp settings (18 bytes)
    /// </summary>
    public class PgmSmtpSwitch : PgmProtocol
    {
        /// <summary>
        /// Data offset
        /// </summary>
        protected int DataOffset;

        /// <summary>
        /// d picks the field: 0 is a bool flag, while 1 to 7 and 32 to 47 are strings.
        /// </summary>
        public PgmSmtpSwitch(int d)
        {
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(133);
            cmds.Add((byte)DataOffset);
            Con.ExchangePacket(cmds);

            switch (DataOffset)
            {
                case 0:
                    if (cmds[1] > 0) return true; else return false;
                case 1:
                case 2: // smtp server 16 ascii
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 32: // username
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                    // Takes characters up to the first zero byte, turning each byte into the char
                    // with the same code.
                    System.Text.StringBuilder s = new System.Text.StringBuilder();
                    for (int i = 0; i < 16; i++)
                    {
                        int c = cmds[1 + i];
                        if (c == 0)
                            return s.ToString();
                        s.Append((char)c);
                    }
                    // All 16 bytes were nonzero, so the string continues in the companion block at
                    // DataOffset + 16. Offset 2 continues at 18, and offset 32 at 48.
                    cmds.Clear();
                    cmds.Add(133);
                    cmds.Add((byte)(16 + DataOffset));
                    Con.ExchangePacket(cmds);
                    for (int i = 0; i < 16; i++)
                    {
                        // The second block also stops at a zero, so a string read is at most 32
                        // characters long.
                        int c = cmds[1 + i];
                        if (c == 0)
                            break;
                        s.Append((char)c);
                    }
                    return s.ToString();
            }
            // Offsets outside the listed cases return null.
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(132);
            cmds.Add((byte)DataOffset);

            switch (DataOffset)
            {
                case 0:
                    int i = ((bool)o) ? 1 : 0;
                    cmds.Add((byte)i);
                    break;
                case 1:
                case 2: // smtp server 16 ascii
                case 3:
                case 4:
                case 5:
                case 6:
                case 7:
                case 32: // username
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 45:
                case 46:
                case 47:
                    string s = (string)o;
                    // At 15 characters or more, the companion block is written first. For 15 or 16
                    // characters it is all zeros, which clears any tail left by a longer earlier
                    // value.
                    if (s.Length >= 15)
                    {
                        cmds.Clear();
                        cmds.Add(132);
                        cmds.Add((byte)(16 + DataOffset));
                        for (int x = 16; x < 32; x++)
                        {
                            // Characters 16 to 31 go here. Anything past 32 is dropped, and each
                            // char is cut to its low byte.
                            if (x < s.Length)
                                cmds.Add((byte)s[x]);
                            else
                                cmds.Add(0);
                        }
                        Con.ExchangePacket(cmds);
                    }

                    cmds.Clear();
                    cmds.Add(132);
                    cmds.Add((byte)DataOffset);
                    // Writes characters 0 to 15, zero-filled when shorter. A 16-character string
                    // fills the block with no terminator, so a later read continues into the
                    // companion block.
                    for (int x = 0; x < 16; x++)
                    {
                        if (x < s.Length)
                            cmds.Add((byte)s[x]);
                        else
                            cmds.Add(0);
                    }
                    break;
            }

            // Pads to 18 bytes: command, offset and 16 data bytes. A flag write gets 15 zeros; a
            // string frame is already full.
            int count = 18 - cmds.Count;
            for (; count > 0; count--)
                cmds.Add((byte)0);

            Con.ExchangePacket(cmds);
        }
    }
}
