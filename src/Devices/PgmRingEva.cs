/*
 * Reads or writes one of three fields in a record fetched with command 0x41. Offsets 0 and 1 are
 * flags in reply bytes 1 and 2, and offset 2 is a number in byte 3. A write fetches the record,
 * changes one byte and sends all three bytes back under command 0x40.
 */
using System.Collections.Generic;
using Rensatix.Attributes;

namespace Rensatix.Devices
{
	public class PgmRingEva : PgmProtocol
	{
		protected int DataOffset;

		public PgmRingEva (int d)
		{
			DataOffset = d;
		}

		protected override object ReadObject ()
		{
			List<byte> cmd = new List<byte> ();
			cmd.Add (0x41);//ring eva RDRE

			Con.ExchangePacket (cmd);

			switch (DataOffset) {

				//bool
				case 0:
					if (cmd[1] > 0)
						return true;
					return false;
				case 1:
					if (cmd[2] > 0)
						return true;
					return false;

				//int
				case 2:
					int offset2 = (int)cmd[3];
					return offset2;

			}
			return null;
		}

		protected override void WriteObject (object o)
		{
			List<byte> cmd = new List<byte> ();

			cmd.Add (0x41);//ring eva RDRE

			// Fetching first keeps the two untouched fields at their current device values when
			// all three are sent back.
			Con.ExchangePacket (cmd);

			switch (DataOffset) {

				//bool
				case 0:
					bool b0 = (bool)o;
					cmd[1] = (byte)(b0 ? 1 : 0);
					break;
				case 1:
					bool b1 = (bool)o;
					cmd[2] = (byte)(b1 ? 1 : 0);
					break;

				//int
				case 2:
					int o2 = (int)o;
					// Only the low byte is kept: 300 is sent as 44.
					cmd[3] = (byte)(o2);
					break;
				// An unknown offset returns before anything is sent back.
				default:
					return;
			}

			List<byte> cmd1 = new List<byte> ();
			cmd1.Add (0x40);
			for (int i = 0; i < 3; i++)
				cmd1.Add (cmd[1 + i]);

			Con.ExchangePacket (cmd1);
			return;
		}
	}
}
