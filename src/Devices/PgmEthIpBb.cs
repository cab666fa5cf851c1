/*
 * Reads and writes an IP address for one slot and data position. It sends the command byte, then
 * the slot and data offsets, each cast to one byte, so a value of 256 becomes 0.
 */
using System.Collections.Generic;

namespace Rensatix.Devices {
	public class PgmEthIpBb : PgmProtocol {
		protected int SlotOffset;
		protected int DataOffset;
		public PgmEthIpBb(int slot, int d) {
			SlotOffset = slot;
			DataOffset = d;
		}
		#region PgmObject implementation
		protected override object ReadObject () {
			var rx = new List<byte>();
			rx.Add(0x47);
			rx.Add((byte)SlotOffset);
			rx.Add((byte)DataOffset);
			Con.ExchangePacket(rx);
			byte[] ip = new byte[4];
			int i=0;
			for(; i<4; i++) {
				// Reply byte 0 is skipped and bytes 1 to 4 become the address, so a reply shorter
				// than 5 bytes throws.
				ip[i]= rx[1+i];
			}
			IpAddr ret = new IpAddr(ip);
			return ret;
		}
		protected override void WriteObject (object o) {
			var tx = new List<byte> ();

			IpAddr ip = (IpAddr)o;
			tx.Add(0x46);
			tx.Add((byte)SlotOffset);
			tx.Add((byte)DataOffset);
			byte[] ib = ip.AddrBytes;
			for (int i = 0; i < 4; i++) {
				byte octet = ib[i];
				tx.Add(octet);
			}
			Con.ExchangePacket (tx);
		}
		#endregion
	}
}
