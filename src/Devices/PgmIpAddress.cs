/*
 * Reads and writes a four-byte IP address over the connection. Reading sends a single leading
 * byte; writing sends a different leading byte followed by the four address bytes.
 */
namespace Rensatix.Devices
{
	using System.Collections.Generic;

	public class PgmIpAddress : PgmProtocol
	{
        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(99);
			// The reply is read back from the same list, with the address at indexes 1 to 4.
			Con.ExchangePacket(bytes);

			byte[] ipbytes = new byte[4];
			for (int q = 0; q < 4; q++)
			{
				ipbytes[q] = bytes[1 + q];
			}

			IpAddr ip = new IpAddr(ipbytes);

			return ip;
		}

		protected override void WriteObject(object o)
		{
			IpAddr ip1 = (IpAddr)o;

			List<byte> bytes = new List<byte>();
			bytes.Add(98);

			byte[] ip = ip1.AddrBytes;
			for (int q = 0; q < 4; q++)
			{
				byte pital = ip[q];
				bytes.Add(pital);
			}

			Con.ExchangePacket(bytes);
		}
	}
}
