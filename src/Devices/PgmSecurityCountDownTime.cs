using System.Collections.Generic;

namespace Rensatix.Devices
{
	// Login state reply ('#'): byte 1 = count down time, byte 2 = busy, byte 3 = level
	public class PgmSecurityCountDownTime : PgmProtocol
	{
		protected override object ReadObject ()
		{
			List<byte> cmd = new List<byte> ();
			cmd.Add (0x23);
			Con.ExchangePacket (cmd);

			// Only byte 1 is used. The rest of the reply is ignored.
			return (int)cmd[1];
		}
	}
}
