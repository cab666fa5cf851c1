/*
 * Reads and writes one device status value selected by DataOffset. Offset 0 is encoded as a 16-bit
 * number and offset 1 as a one-byte flag.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	class PgmOutputEva : PgmProtocol
	{
		protected int DataOffset;

		public PgmOutputEva(int d)
		{
			DataOffset = d;
		}

		protected override object ReadObject()
		{
			List<byte> data = new List<byte>();
			data.Add((byte) Navigator.ControlCodes.PGM_DEVICE_STATUS_INPUT);
			data.Add((byte) DataOffset);
			Con.ExchangePacket(data);

			switch (DataOffset)
			{
				case 0:
					// Reply bytes 1 and 2 form a big-endian value, e.g. 0x01, 0xF4 gives 500.
					int ofst = (data[1] << 8 | data[2]);
					return ofst;
				case 1:
					if (data[1] > 0) return true; else return false;
				default: return null;
			}
		}

		protected override void WriteObject(object o)
		{
			List<byte> data = new List<byte>();
			data.Add((byte) Navigator.ControlCodes.PGM_DEVICE_STATUS_OUTPUT);
			data.Add((byte) DataOffset);

			int speed;
			switch (DataOffset)
			{
				case 0:
					speed = (int) o;
					int mb = speed >> 8; // MSB
					int lb = speed & 0xFF; // LSB
					data.Add((byte) mb);
					data.Add((byte) lb);
					break;
				case 1:
					speed = ((bool) o ? 1 : 0);
					data.Add((byte) speed);
					break;
			}
			// Pads the request to 4 bytes: offset 0 already has 4, offset 1 gets one zero, other
			// offsets get two.
			speed = 4 - data.Count;
			while (speed > 0)
			{
				data.Add(0);
				speed--;
			}
			Con.ExchangePacket(data);
		}
	}
}
