/*
 * Reads and writes a gateway IpAddr: writing sends 0x66 followed by the four address bytes, and
 * reading sends 0x66 plus one and builds the address from the reply.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmIpGw : PgmProtocol
    {
        protected override object ReadObject()
        {
            List<byte> send = new List<byte>();

            send.Add((byte)(0x66 + 1));
            Con.ExchangePacket(send);

            byte[] iparray = new byte[4];

            // Takes bytes 1 to 4 of the same list after the exchange, so the exchange must leave
            // at least five bytes in it.
            for (int i = 0; i < 4; i++ )
            {
                iparray[i] = send[1 + i];
            }

            IpAddr ip = new IpAddr(iparray);

            return ip;
        }

        protected override void WriteObject(object o)
        {
            IpAddr ip = (IpAddr)o;

            List<byte> send = new List<byte>();
            send.Add((byte)0x66);
            byte[] arr = ip.AddrBytes;

            for (int i = 0; i < 4; i++)
            {
                byte val = arr[i];
                send.Add(val);
            }
            Con.ExchangePacket(send);
        }
    }
}
