/*
 * Reads and writes trap settings addressed by DataOffset and DataOffset2. Command 85 reads four
 * reply bytes, combined big-endian into one int, and command 84 writes four bytes. The offset
 * decides whether the value is a boolean, a single bit chosen by What, or a full int. For offset
 * 2, writing first reads the current value so that the other bits are kept.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmTrap : PgmProtocol
	{
		protected int DataOffset;
		protected int DataOffset2;
		protected int What;

		public PgmTrap(int d, int d2, int w)
		{
			DataOffset = d;
			DataOffset2 = d2;
			What = w;
		}

		/// <summary>
		/// What defaults to 0 through the chained constructor, and the two offsets are then
		/// assigned again with the same values.
		/// </summary>
		public PgmTrap(int d, int d2)
			: this(d, d2, 0)
		{
			DataOffset = d;
			DataOffset2 = d2;
		}

		protected override object ReadObject()
		{
			List<byte> dt = new List<byte>();

			dt.Add(85);
			dt.Add((byte)DataOffset);
			dt.Add((byte)DataOffset2);

			Con.ExchangePacket(dt);

			// For example, reply bytes 0, 0, 1, 2 give 258.
			int ipAddr = (dt[1] << 24) | (dt[2] << 16) | (dt[3] << 8) | dt[4];

			switch (DataOffset)
			{
				case 1:
				case 3:
				case 4:
				case 5:
				case 17:
				case 18:
				case 21:
				case 22:
				case 23:
				case 24:
				case 32:
				case 34:
				case 36:
				case 38:
				case 40:
				case 42:
				case 48:
				case 49:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				case 55:
				case 56:
				case 57:
					if (ipAddr > 0)
						return true;
					return false;

				case 2:
					// Tests bit What; for example, with What 3 a value of 0x0A has bit 3 (8) set
					// and reads true.
					if ((ipAddr & (1 << What)) > 0)
						return true;
					return false;

				case 16:
					if (ipAddr > 0)
						return true;
					return false;

				case 19:
				case 20:
				case 33:
				case 35:
				case 37:
				case 39:
				case 41:
					// These offsets return the raw combined int.
					return ipAddr;
			}
			return null;
		}

		protected override void WriteObject(object o)
		{
			// Stays 0 unless offset 2 needs the current value, which is read back here before the
			// write.
			int ipAddr = 0;

			if (DataOffset == 2)
			{
				List<byte> d = new List<byte>();

				d.Add(85);
				d.Add((byte)DataOffset);
				d.Add((byte)DataOffset2);

				Con.ExchangePacket(d);

				ipAddr = (d[1] << 24) | (d[2] << 16) | (d[3] << 8) | d[4];
			}

			List<byte> s = new List<byte>();

			s.Add(84);
			s.Add((byte)DataOffset);
			s.Add((byte)DataOffset2);

			int v, v0, v1, v2, v3;

			switch (DataOffset)
			{
				case 1:
				case 3:
				case 4:
				case 5:
				case 16:
				case 17:
				case 18:
				case 21:
				case 22:
				case 23:
				case 24:
				case 32:
				case 34:
				case 36:
				case 38:
				case 40:
				case 42:
				case 48:
				case 49:
				case 50:
				case 51:
				case 52:
				case 53:
				case 54:
				case 55:
				case 56:
				case 57:
					// A boolean is sent as three zero bytes followed by 0 or 1 in the last byte.
					v = (bool)o ? 1 : 0;
					s.Add(0);
					s.Add(0);
					s.Add(0);
					s.Add((byte)v);
					break;

				case 2:
					v = (bool)o ? (1 << What) : 0;
					// Clears bit What, keeps only the low byte, then sets the bit if requested;
					// for example, current 0x0A, What 0 and true give 0x0B.
					ipAddr &= ~(1 << What);
					ipAddr &= 0xff;
					ipAddr |= v;

					s.Add(0);
					s.Add(0);
					s.Add(0);
					s.Add((byte)ipAddr);

					break;

				case 19:
				case 20:
				case 33:
				case 35:
				case 37:
				case 39:
				case 41:
					v = (int)o;
					// Splits the int big-endian, so 258 is sent as 0, 0, 1, 2.
					v0 = (v >> 24) & 0xff;
					v1 = (v >> 16) & 0xff;
					v2 = (v >> 8) & 0xff;
					v3 = v & 0xff;
					s.Add((byte)v0);
					s.Add((byte)v1);
					s.Add((byte)v2);
					s.Add((byte)v3);
					break;
			}
			// An offset not listed above sends only the three header bytes.
			Con.ExchangePacket(s);
		}
	}
}
