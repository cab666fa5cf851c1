/*
 * Reads and writes one device register over Con by exchanging a command packet, with the two
 * constructor offsets placed in bytes 2 and 3 of every command. Offset 1 is handled as a bool and
 * offsets 16 to 23 as ints; reading any other offset gives null, and writing one sends zero.
 */
using System.Collections.Generic;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class PgmEzs : PgmProtocol
	{
		protected int DataOffset;

		protected int DataOffset2;

		public PgmEzs (int d, int d2)
		{
			DataOffset = d;
			DataOffset2 = d2;
		}

		protected override object ReadObject ()
		{
			List<byte> cmd = new List<byte> ();

			cmd.Add (0x71);//b0111 0001
			cmd.Add (0x03);//ibf_item.num
			cmd.Add ((byte)DataOffset);//offset
			cmd.Add ((byte)DataOffset2);//offset2

			// cmd is read again after the exchange, so the reply comes back in the same list.
			Con.ExchangePacket (cmd);

			// Rebuilds a big-endian value from reply bytes 1 to 4: 00 00 01 2C gives 300.
			int num = (((int)cmd[1]) << 24) | (((int)cmd[2]) << 16) | (((int)cmd[3]) << 8) | ((int)cmd[4]);


			switch (DataOffset) {
				case 1:
					if (num > 0)
						return true;
					return false;
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 23:
					return num;
			}

			return null;
		}

		protected override void WriteObject (object o)
		{
			int val = 0;

			switch (DataOffset) {
				//bool
				case 1:
					val = ((bool)o) ? 1 : 0;
					break;
				//int
				case 16:
				case 17:
				case 18:
				case 19:
				case 20:
				case 21:
				case 22:
				case 23:
					val = (int)o;
					break;
			}
			List<byte> cmd = new List<byte> ();

			cmd.Add (0x70);//CONSOLE_CMD.PARSING_SET_REG b0111 0000
			cmd.Add (0x03);//ibf_item.num
			cmd.Add ((byte)DataOffset);//offset
			cmd.Add ((byte)DataOffset2);//offset2
			// Sends val most significant byte first, the same order ReadObject decodes.
			cmd.Add ((byte)((val >> 24) & 0xff));
			cmd.Add ((byte)((val >> 16) & 0xff));
			cmd.Add ((byte)((val >> 8) & 0xff));
			cmd.Add ((byte)(val & 0xff));

			Con.ExchangePacket (cmd);
		}
	}
}
