/*
 * Reads a setting at DataOffset with command 0x81 and writes it with command 0x80. Only offset 0
 * is decoded, as a boolean where any nonzero reply byte means true.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	class PgmIgmp:PgmProtocol
	{
		protected int DataOffset;

		public PgmIgmp(int d)
		{
			DataOffset = d;
		}

		protected override object ReadObject()
		{
			List<byte> dt = new List<byte>();

			dt.Add(0x81);
			dt.Add((byte)DataOffset);

			Con.ExchangePacket(dt);

			switch (DataOffset)
			{
				case 0:
					if (dt[1] > 0)
						return true;
					return false;

			}
			return null;
		}

		protected override void WriteObject(object o)
		{
			List<byte> dt = new List<byte>();

			dt.Add(0x80);
			dt.Add((byte)DataOffset);

			int v;


			switch (DataOffset)
			{
				case 0:
					v = (bool)o ? 1 : 0;
					dt.Add((byte)v);
					break;
			}

			// A trailing zero byte always follows the value, and a write to an offset other than 0
			// sends only the header and this zero.
			dt.Add(0);
			Con.ExchangePacket(dt);
		}
	}
}
