using System.Collections.Generic;

namespace Rensatix.Devices
{
	// Pin block of the EVA modules: read 4F ofs idx, write 4E ofs idx data.
	// ofs 1 = Tx address, 16 = input negation, 32 = output negation, 34 = source pin, 35 = source IP
	public class PgmPinEva : PgmProtocol
	{
		protected int DataOffset;
		protected int Idx;

		public PgmPinEva(int d, int idx)
		{
			DataOffset = d;
			Idx = idx;
		}

		protected override object ReadObject()
		{
			List<byte> data = new List<byte>();
			data.Add(0x4F);
			data.Add((byte)DataOffset);
			data.Add((byte)Idx);
			// Reply data starts at index 1. Offsets 1 and 35 use four bytes, and the others use
			// one byte.
			Con.ExchangePacket(data);

			switch (DataOffset)
			{
				case 1:
				case 35:
					byte[] bar = new byte[4];
					for (int i = 0; i < 4; i++)
					{
						bar[i] = data[1 + i];
					}
					return new IpAddr(bar);
				case 16:
				case 32:
					// Any nonzero byte reads as true.
					return data[1] > 0;
				case 34:
					return (int)data[1];
				default: return null;
			}
		}

		protected override void WriteObject(object o)
		{
			List<byte> data = new List<byte>();
			data.Add(0x4E);
			data.Add((byte)DataOffset);
			data.Add((byte)Idx);

			// Offsets not listed send only the three header bytes, with no data.
			switch (DataOffset)
			{
				case 1:
				case 35:
					byte[] bar = ((IpAddr)o).AddrBytes;
					for (int i = 0; i < 4; i++)
					{
						data.Add(bar[i]);
					}
					break;
				case 16:
				case 32:
					data.Add((byte)((bool)o ? 1 : 0));
					break;
				case 34:
					// Only the low byte is kept, so values above 255 wrap.
					data.Add((byte)(int)o);
					break;
			}
			Con.ExchangePacket(data);
		}
	}
}
