/*
 * Write-only action: any write sends command 34 with a zero byte, and the value passed in is
 * ignored.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmSecurityDoLogout:PgmProtocol
	{
		protected override void WriteObject(object o)
		{
			List<byte> dt = new List<byte>();
			dt.Add(34);
			dt.Add(0);
			Con.ExchangePacket(dt);
		}
	}
}
