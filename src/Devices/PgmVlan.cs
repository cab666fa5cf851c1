/*
 * Reads or writes one field of a VLAN entry chosen by Idx. Writes are read-modify-write: the whole
 * entry is read, one field is patched, and the full packet is sent back with the write code, so
 * the other fields keep their values. Remap lists the switch port for each membership item and
 * must be set through the three-argument constructor before What 1 is used.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
	// VLAN table entry of a 6097 switch: read 5B idx -> 00 flags vidH vidL prio .. members (2 bits per port from byte 9),
	// write 5A idx + the same layout. w: 0 enabled, 1 memberships, 2 override priority, 3 priority, 4 vid
	public class PgmVlan : PgmProtocol
	{
		protected int Idx;
		protected int What;
		protected int[] Remap;

		public PgmVlan (int idx, int w)
		{
			Idx = idx;
			What = w;
		}

		public PgmVlan (int idx, int w, int[] remap) : this(idx, w)
		{
			Remap = remap;
		}

		// switch ports of the membership items (VCORE:99 is not a member)
		protected List<int> GetPorts ()
		{
			List<int> ports = new List<int> ();
			for (int i = 0; i < Remap.Length; i++) {
				if (Remap[i] == 99) continue;
				ports.Add (Remap[i]);
			}
			return ports;
		}

		protected override object ReadObject ()
		{
			List<byte> pkt = new List<byte> ();
			pkt.Add (0x5B);
			// Only the low 8 bits of Idx are sent.
			pkt.Add ((byte)(Idx & 0xff));
			Con.ExchangePacket (pkt);

			switch (What) {
			case 0:
				return (pkt[1] & 0x01) > 0;
			case 1:
				List<int> ports = GetPorts ();
				MultiEnums men = new MultiEnums (new Enum[ports.Count]);
				for (int j = 0; j < men.Count; j++) {
					int port = ports[j];
					// Each byte from byte 9 on holds four ports at two bits each; for example,
					// port 5 is in byte 10, bits 3:2.
					int p = pkt[9 + (port / 4)];
					int sft = (port % 4) * 2;
					p = (p >> sft) & 0x03;
					men[j].Value = (Vlan6097Membership)p;
				}
				return men;
			case 2:
				return (pkt[1] & 0x02) > 0;
			case 3:
				// The priority is the low three bits, giving 0..7.
				return pkt[4] & 0x07;
			case 4:
				// The VID is 12 bits; for example, bytes 01 2C give 300.
				return (pkt[2] << 8 | pkt[3]) & 0xfff;
			}
			return null;
		}

		protected override void WriteObject (object o)
		{
			List<byte> pkt = new List<byte> ();
			pkt.Add (0x5B);
			pkt.Add ((byte)(Idx & 0xff));
			Con.ExchangePacket (pkt);

			switch (What) {
			case 0:
				pkt[1] = (byte)((pkt[1] & ~0x01) | ((bool)o ? 0x01 : 0));
				break;
			case 1:
				MultiEnums men = (MultiEnums)o;
				List<int> ports = GetPorts ();
				for (int j = 0; j < ports.Count; j++) {
					int port = ports[j];
					// Items match ports by position, so the MultiEnums must have at least one item
					// for each Remap entry other than 99.
					int vl = (int)(Vlan6097Membership)men[j].Value & 0x03;
					int p = pkt[9 + (port / 4)];
					int sft = (port % 4) * 2;
					p &= ~(0x03 << sft);
					p |= vl << sft;
					pkt[9 + (port / 4)] = (byte)p;
				}
				break;
			case 2:
				pkt[1] = (byte)((pkt[1] & ~0x02) | ((bool)o ? 0x02 : 0));
				break;
			case 3:
				pkt[4] = (byte)((pkt[4] & ~0x07) | ((int)o & 0x07));
				break;
			case 4:
				int vid = (int)o & 0xfff;
				pkt[2] = (byte)((vid >> 8) & 0xff);
				pkt[3] = (byte)(vid & 0xff);
				break;
			}

			// The reply's first byte is replaced by the write code and the index is inserted after
			// it, so the entry data from byte 1 on follows 5A idx.
			pkt.RemoveAt (0);
			pkt.Insert (0, (byte)0x5A);
			pkt.Insert (1, (byte)(Idx & 0xff));
			Con.ExchangePacket (pkt);
		}
	}
}
