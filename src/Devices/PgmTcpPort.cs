/*
 * Reads and writes a 16-bit port number stored high byte first in the global settings at Addr,
 * using command 107 to read and 106 to write.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmTcpPort : PgmProtocol
    {
        protected int Addr;

        public PgmTcpPort(int addr)
        {
            Addr = addr;
        }

        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(107); // global
            cmds.Add((byte)Addr);
            Con.ExchangePacket(cmds);
            // Reply bytes 0x1F and 0x90 give 8080.
            int p = (cmds[1] << 8) | cmds[2];
            return p;
        }

        protected override void WriteObject(object o)
        {
            int p = (int)o;
            List<byte> cmds = new List<byte>();
            cmds.Add(106); // global
            cmds.Add((byte)Addr);
            // Only the low 16 bits of p are sent.
            cmds.Add((byte)(p >> 8));
            cmds.Add((byte)(p & 0xFF));
            Con.ExchangePacket(cmds);
        }
    }
}
