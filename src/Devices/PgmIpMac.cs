namespace Rensatix.Devices
{
	using System.Collections.Generic;

	// MAC address of the device (read only; the IP block 0x62..0x69 follows it)
	public class PgmIpMac : PgmProtocol
	{
        protected override object ReadObject()
		{
			List<byte> bytes = new List<byte>();
			bytes.Add(0x61);
			Con.ExchangePacket(bytes);

			byte[] macbytes = new byte[6];
			for (int q = 0; q < 6; q++)
			{
				macbytes[q] = bytes[1 + q];
			}

			return new MacAddr(macbytes);
		}
	}
}
