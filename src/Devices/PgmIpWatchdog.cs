/*
 * Accesses the record at Addr, which is read with command 0x51. What selects the field: reply byte
 * 1, reply byte 2, or the four IP bytes at indices 3 to 6. Writing is read-modify-write: the
 * record is fetched, the chosen field is patched in place and the list is sent back under command
 * 0x50.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmIpWatchdog : PgmProtocol
	{
		protected int Addr;
		protected int What;

		public PgmIpWatchdog(int adr, int w)
		{
			Addr = adr;
			What = w;
		}

		protected override object ReadObject()
		{
			List<byte> dt = new List<byte>();

			dt.Add(0x51);
			// Only the low 8 bits of Addr are sent; for example, 0x105 goes out as 0x05.
			dt.Add((byte)(Addr & 0xff));

			Con.ExchangePacket(dt);

			switch (What)
			{
				case 0:
					return (int)dt[1];

				case 1:
					return (int)dt[2];

				case 2:
					IpAddr ipAddr = new IpAddr();
					for (int i = 0; i < 4; i++)
					{
						ipAddr.AddrBytes[i] = dt[3 + i];
					}
					return ipAddr;
			}
			return null;
		}

		protected override void WriteObject(object o)
		{
			List<byte> dt = new List<byte>();

			dt.Add(0x51);
			dt.Add((byte)(Addr & 0xff));

			Con.ExchangePacket(dt);

			switch (What)
			{
				case 0:
					// Field 0 is not patched, so the record is written back exactly as it was
					// read.
					break;

				case 1:
					int v = (int)o;
					dt[2] = (byte)v;
					break;

				case 2:
					IpAddr ip = (IpAddr)o;
					for (int i = 0; i < 4; i++)
					{
						dt[3 + i] = ip.AddrBytes[i];
					}
					break;
			}

			// Dropping the reply's first byte and inserting the write command and address gives
			// 0x50, Addr, followed by the patched fields that started at index 1.
			dt.RemoveAt(0);

			dt.Insert(0, 0x50);
			dt.Insert(1, (byte)(Addr & 0xff));

			Con.ExchangePacket(dt);
		}
	}
}
