/*
 * Reads or writes one field, chosen by DataOffset, of the block selected by Cm. Command 75 reads
 * and command 74 writes, and each request starts with the command byte, Cm and the offset. After
 * ExchangePacket the reply is read from the same list, with data starting at index 1. The offset
 * decides the field's encoding: a 16-bit number, a 20-byte or 10-byte zero-terminated string, a
 * 4-byte IP address or a boolean byte.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Rensatix.Devices
{
	public class PgmEipiCm:PgmProtocol
	{
		protected int DataOffset;
		protected int Cm;


		public PgmEipiCm(int c, int d)
		{
			Cm = c;
			DataOffset = d;
		}

		protected override object ReadObject()
		{
			
			List<byte> dt = new List<byte>();

			dt.Add(75);
			dt.Add((byte)Cm);
			dt.Add((byte)DataOffset);

			Con.ExchangePacket(dt);


			switch (DataOffset)
			{
				case 1:
					// Big-endian 16-bit value; for example, reply bytes 0x01, 0x2C give 300.
					int cif = (dt[1] << 8) | dt[2];
					return cif;

				case 2:
				case 17:
				case 18:
				case 19:
				case 33:
				case 49:
				case 65:
					 StringBuilder sbb = new StringBuilder();

					// Reads at most 20 bytes and stops at the first zero byte, so a full field
					// with no terminator yields a 20-character string.
					for (int i = 0; i < 20; i++)
					{
						int ch = (byte)dt[1 + i];
						if (ch == 0)
							break;

						sbb.Append((char)ch);
					}
					return sbb.ToString();

				case 34:
				case 50:
				case 66:
					StringBuilder sb = new StringBuilder();

					// Same decoding as the 20-byte fields, but limited to 10 bytes.
					for (int i = 0; i < 10; i++)
					{
						int c = (byte)dt[1 + i];
						if (c == 0)
							break;

						sb.Append((char)c);
					}
					return sb.ToString();

				case 35:
				case 51:
				case 67:
					// The reply's four data bytes are copied in order into a new IpAddr.
					byte[] ipAddr = new byte[4];
					for (int i = 0; i < 4; i++)
					{
						ipAddr[i]=dt[1 + i];
					}
					IpAddr fd = new IpAddr(ipAddr);
					return fd;

				case 52:
				case 68:
					// Any nonzero byte reads as true.
					if (dt[1] > 0)
						return true;
					return false;


			}
			// An offset not listed above still sends the request, but the reply is discarded and
			// null is returned.
			return null;
		}

		protected override void WriteObject(object o)
		{
			List<byte> dt = new List<byte>();

			dt.Add(74);
			dt.Add((byte)Cm);
			dt.Add((byte)DataOffset);

			switch (DataOffset)
			{
				case 1:
					int v = (int)o;
					// Splits the value into a high byte and a low byte; the byte casts keep only
					// the low 8 bits of each, so 70000 (0x11170) is sent as 0x11, 0x70.
					int v1=v >> 8;
					int v2 = v & 0xff;

					dt.Add((byte)v1);
					dt.Add((byte)v2);
					break;

				case 2:
				case 17:
				case 18:
				case 19:
				case 33:
				case 49:
				case 65:
					string ss = o as string;
					// Each character is cast to a byte, keeping only its low 8 bits. Shorter
					// strings are padded with zeros to exactly 20 bytes, and characters past 20
					// are dropped.
					for (int i = 0; i < 20; i++)
					{
						if (i < ss.Length)
							dt.Add((byte)ss[i]);
						else
							dt.Add(0);
					}
					break;

				case 34:
				case 50:
				case 66:
					string s = o as string;
					// Same padding and truncation as the 20-byte fields, but to 10 bytes.
					for (int i = 0; i < 10; i++)
					{
						if (i < s.Length)
							dt.Add((byte)s[i]);
						else
							dt.Add(0);
					}
					break;

				case 35:
				case 51:
				case 67:
					IpAddr ipAddr = (IpAddr)o;
					byte[] info = ipAddr.AddrBytes;
					for (int i = 0; i < 4; i++)
					{
						byte byteip = info[i];
						dt.Add(byteip);
					}
					break;

				case 52:
				case 68:
					int ij = (bool)o ? 1 : 0;
					dt.Add((byte)ij);
					break;
			}
			// For an offset not listed above, only the three header bytes are sent.
			Con.ExchangePacket(dt);
		}
	}
}
