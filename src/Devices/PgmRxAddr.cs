/*
 * Reads and writes a four-byte IP address held at a device address, 118 by default. Reads send
 * Addr + 1, and writes send Addr.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// IpAddr containing DEVICE (RENSATIX) address
    /// </summary>
    public class PgmRxAddr : PgmProtocol
    {
        protected int Addr;
        public PgmRxAddr() : this(118) { }
        public PgmRxAddr(int addr) { Addr = addr; }
        protected override object ReadObject()
        {
            List<byte> PreData = new List<byte>();
            PreData.Add((byte)(Addr + 1));
            Con.ExchangePacket(PreData);
            byte[] addr = new byte[4];
            // The address comes from reply bytes 1 to 4 of the list the exchange filled.
            for (int i = 0; i < 4; i++) addr[i] = PreData[1 + i];
            IpAddr value = new IpAddr(addr);
            return value;
        }

        protected override void WriteObject(object o)
        {
            IpAddr ip = (IpAddr)o;
            List<byte> PreData = new List<byte>();
            PreData.Add((byte)Addr);
            // AddrBytes must hold at least four bytes; only the first four are sent.
            byte[] bytes = ip.AddrBytes;
            for (int i = 0; i < 4; i++)
            {
                byte value = bytes[i];
                PreData.Add(value);
            }
            Con.ExchangePacket(PreData);
        }
    }
}
