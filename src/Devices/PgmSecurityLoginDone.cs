/*
 * Sends command 0x23 and reports true when byte 2 of the reply is zero, otherwise false.
 */
using System.Collections.Generic;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class PgmSecurityLoginDone : PgmProtocol
	{
		protected override object ReadObject ()
		{
			
			List<byte> cmd = new List<byte> ();
			cmd.Add (0x23);
			Con.ExchangePacket (cmd);
			bool status = (cmd[2] == 0) ? true : false;

			return status;
		}
	}
}
