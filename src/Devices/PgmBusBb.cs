/*
 * Reads and writes one setting of a slot's bus block by exchanging packets over Con. An 'E' packet
 * carrying the slot fetches the block, and the reply bytes are read back from the same list.
 * DataOffset chooses the setting: byte 1 holds the bus mode, byte 2 the speed code and byte 3 a
 * plain integer. Writing fetches the block first, changes one byte, then sends a 'D' packet with
 * the slot and bytes 1 to 3.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
	public class PgmBusBb : PgmProtocol
	{
		protected int SlotOffset;

		public PgmBusBb(int slot, int d)
		{
			SlotOffset = slot;
			DataOffset = d;
		}

		protected int DataOffset;

		protected override object ReadObject()
		{
			var d = new List<byte>();
			d.Add((byte)'E');
			d.Add((byte)SlotOffset);
			Con.ExchangePacket(d);
			// Unknown mode or speed codes fall back to Rs485 or Baud9600, and an unknown
			// DataOffset returns null.
			switch (DataOffset)
			{
				case 0:
					switch (d[1])
					{
						case 0:
							return BusModeSwitchEV22.Rs485;
						case 3:
							return BusModeSwitchEV22.Galaxy;
						case 4:
							return BusModeSwitchEV22.Dominus;
						case 5:
							return BusModeSwitchEV22.Peridect;
						case 8:
							return BusModeSwitchEV22.Cias;
						case 64:
							return BusModeSwitchEV22.Expc;
						default:
							return BusModeSwitchEV22.Rs485;
					}
				case 1:
					switch (d[2])
					{
						case 0:
							return BusSpeed57k6.Baud1200;
						case 1:
							return BusSpeed57k6.Baud2400;
						case 2:
							return BusSpeed57k6.Baud4800;
						case 3:
							return BusSpeed57k6.Baud9600;
						case 4:
							return BusSpeed57k6.Baud19200;
						case 5:
							return BusSpeed57k6.Baud38400;
						case 6:
							return BusSpeed57k6.Baud57600;
						default:
							return BusSpeed57k6.Baud9600;
					}
				case 2:
					return (int)d[3];
			}

			return null;
		}

		protected override void WriteObject(object o)
		{
			var list = new List<byte>();
			list.Add((byte)'E');
			list.Add((byte)SlotOffset);
			// Fetching the current block first keeps the other two settings unchanged in the 'D'
			// packet.
			Con.ExchangePacket(list);
			switch (DataOffset)
			{
				case 0:
					// Clearing first means a mode value not listed below is written as 0x00, the
					// Rs485 code.
					list[1] = 0x00;
					switch ((BusModeSwitchEV22)o)
					{
						case BusModeSwitchEV22.Rs485:
							list[1] = 0x00;
							break;
						case BusModeSwitchEV22.Galaxy:
							list[1] = 0x03;
							break;
						case BusModeSwitchEV22.Dominus:
							list[1] = 0x04;
							break;
						case BusModeSwitchEV22.Peridect:
							list[1] = 0x05;
							break;
						case BusModeSwitchEV22.Cias:
							list[1] = 0x08;
							break;
						case BusModeSwitchEV22.Expc:
							list[1] = 0x40;
							break;
					}

					break;
				case 1:

					switch ((BusSpeed57k6)o)
					{
						case BusSpeed57k6.Baud1200:
							list[2] = 0x00;
							break;
						case BusSpeed57k6.Baud2400:
							list[2] = 0x01;
							break;
						case BusSpeed57k6.Baud4800:
							list[2] = 0x02;
							break;
						case BusSpeed57k6.Baud9600:
							list[2] = 0x03;
							break;
						case BusSpeed57k6.Baud19200:
							list[2] = 0x04;
							break;
						case BusSpeed57k6.Baud38400:
							list[2] = 0x05;
							break;
						case BusSpeed57k6.Baud57600:
							list[2] = 0x06;
							break;
					}

					break;
				case 2:
					var i = (int)o;
					// Only the low 8 bits are kept, so 300 is written as 44.
					list[3] = (byte)i;
					break;
				default:
					// No 'D' packet is sent for an unknown DataOffset.
					return;
			}

			var list2 = new List<byte>();
			list2.Add((byte)'D');
			list2.Add((byte)SlotOffset);
			// Copies mode, speed and integer bytes after the slot.
			for (var j = 0; j < 3; j++)
			{
				list2.Add(list[1 + j]);
			}

			Con.ExchangePacket(list2);
		}
	}
}
