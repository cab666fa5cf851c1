/*
 * Reads and writes one field of an input setting addressed by two offsets: either a flag in bit 0
 * of reply byte 1 or a whole value in reply byte 2, chosen by What.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// Programming of in (6 bytes)
    /// </summary>
    public class PgmIn : PgmProtocol
    {
        /// <summary>
        /// Data offset (slot type)
        /// </summary>
        protected int DataOffset;

        protected int DataOffset2;
        /// <summary>
        /// 1 selects the bit 0 flag and 2 selects the byte 2 value; any other value makes reads
        /// return null.
        /// </summary>
        protected int What;

        public PgmIn(int d, int d2, int w)
        {
            DataOffset = d;
            DataOffset2 = d2;
            What = w;
        }

        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(113);
            cmds.Add(1);
            cmds.Add((byte)DataOffset);
            cmds.Add((byte)DataOffset2);
            Con.ExchangePacket(cmds);

            switch (What)
            {
                case 1:
                    // Only bit 0 counts; the other bits of byte 1 are ignored.
                    if ((cmds[1] & 1) != 0) return true; else return false;
                case 2:
                    int p = cmds[2];
                    return p;
            }
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(113);
            cmds.Add(1);
            cmds.Add((byte)DataOffset);
            cmds.Add((byte)DataOffset2);
            // The current bytes are read first so the field not being written is sent back
            // unchanged.
            Con.ExchangePacket(cmds);
            bool b; int c;

            switch (What)
            {
                case 1:
                    b = (bool)o;
                    c = cmds[1];
                    // Masking with 254 clears only bit 0; for example, 0x37 written with false
                    // becomes 0x36.
                    c &= 254;
                    c |= (b) ? 1 : 0;
                    cmds[1] = (byte)c;
                    break;
                case 2:
                    c = (int)o;
                    // Only the low 8 bits of the int are kept.
                    cmds[2] = (byte)c;
                    break;
            }

            List<byte> cmds2 = new List<byte>();
            // 112 is the write command paired with read command 113; both data bytes are always
            // sent.
            cmds2.Add(112);
            cmds2.Add(1);
            cmds2.Add((byte)DataOffset);
            cmds2.Add((byte)DataOffset2);
            cmds2.Add(cmds[1]);
            cmds2.Add(cmds[2]);
            Con.ExchangePacket(cmds2);
        }
    } 
}
