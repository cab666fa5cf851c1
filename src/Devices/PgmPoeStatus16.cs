/*
 * Reads one PoE PD counter for a port, choosing the decoding by DataOffset from the 16-bit
 * big-endian reply in bytes 1 and 2.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	// PoE PD
	public class PgmPoeStatus16 : PgmProtocol
	{
		protected int Port;
		protected int DataOffset;

		public PgmPoeStatus16(int port, int ofst)
		{
			Port = port;
			DataOffset = ofst;
		}

		protected override object ReadObject()
		{
			List<byte> data = new List<byte>();
			data.Add((byte) Navigator.ControlCodes.PGM_MGMT_PD_IF_RD);
			data.Add((byte) DataOffset);
			data.Add((byte) Port);
			Con.ExchangePacket(data);
			switch (DataOffset)
			{
				case 0:
					int ofst = (data[1] << 8 | data[2]);
					// Offset 0 reports only whether the value is nonzero.
					return (ofst > 0 ? true : false);
				case 4: // COUNTER_VOLTAGE
					ofst = (data[1] << 8 | data[2]);
					decimal dec = ofst;
					dec /= (decimal) 10;
					return dec;
				// volts / 10
				case 5: // COUNTER_CURRENT
					ofst = (data[1] << 8 | data[2]);
					dec = ofst;
					dec /= (decimal) 1000;
					return dec;
					// 1 amp / 1000
				case 6: // COUNTER_POWER
					ofst = (data[1] << 8 | data[2]);
					dec = ofst;
					// E.g. raw 1250 gives (1250 - 1000) / 10 = 25.0, and raw values below 1000
					// give negative results.
					dec = (dec - 1000) / 10;
					return dec;
				default: return null;
			}
		}
	}
}
