/*
 * Reads and writes a four-byte IP mask over the device connection. A read sends command byte 101,
 * and a write sends command byte 100 followed by the four mask bytes.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmIpMask : PgmProtocol
	{
		protected override object ReadObject()
		{
			List<byte> rBuff = new List<byte>();
			rBuff.Add(101);
			Con.ExchangePacket(rBuff);

			IpMask m = new IpMask();
			// ExchangePacket refills rBuff with the reply, and bytes 1 to 4 after its first byte
			// are the mask.
			for (int i = 0; i < 4; i++)
				m.MaskBytes[i] = rBuff[1 + i];

			return m;
		}

		protected override void WriteObject(object o)
		{
			IpMask m = (IpMask)o;
			List<byte> sBuff = new List<byte>();
			sBuff.Add(100);
			for (int i = 0; i < 4; i++)
				sBuff.Add(m.MaskBytes[i]);
			Con.ExchangePacket(sBuff);
		}
	}
}
