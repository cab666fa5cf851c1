/*
 * Reads and writes per-port flags for one slot and port as four 16-bit words exchanged over the
 * device connection. ReadObject maps each named port to a bit. WriteObject fetches the current
 * words first, so it changes only the bits for the ports in the given flags.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Rensatix.Devices
{
  public class PgmPortVlan6S : PgmProtocol
  {
	protected int Slot;
	protected int Port;
	protected string[] PortNames;
	protected int[] PortCount;

	public PgmPortVlan6S(int s, int p, string[] pnames, int[] pc)
	{
	  Slot = s;
	  Port = p;
	  PortNames = pnames;
	  PortCount = pc;
	}

	protected override object ReadObject()
	{
	  List<byte> rec = new List<byte>();
	  rec.Add(0x59);
	  rec.Add((byte) Slot);
	  rec.Add((byte) Port);

	  Con.ExchangePacket(rec);

	  bool[] status = new bool[PortNames.Length];
	  MultiBools mb = new MultiBools(status);
	  List<int> ports = new List<int>();
	  // Group i contributes PortCount[i] bits starting at i*16; with PortCount {4, 2} the ports
	  // are 0-3 and 16-17, and index 17 is bit 1 of data[1].
	  for (int i = 0; i < PortCount.Length; i++)
		for (int j = 0; j < PortCount[i];j++)
		  ports.Add(i*16 + j);

	  // The words are read back from rec after the exchange, high byte first, from bytes 1 to 8.
	  int[] data = new int[4];
	  for (int i = 0; i < 4; i++)
		data[i] = (rec[1 + i*2] << 8) + rec[1 + i*2 + 1];

	  for (int i = 0; i < mb.Count; i++)
	  {
		int idx = ports[i];
		mb[i].Name = PortNames[i];
		mb[i].Value = (data[idx/16] & (1 << (idx%16))) > 0;
	  }

	  return mb;
	}

	protected override void WriteObject(object o)
	{
	  List<byte> rec = new List<byte>();
	  rec.Add(0x59);
	  rec.Add((byte)Slot);
	  rec.Add((byte)Port);

	  Con.ExchangePacket(rec);

	  List<int> ports = new List<int>();
	  for (int i = 0; i < PortCount.Length; i++)
		for (int j = 0; j < PortCount[i]; j++)
		  ports.Add(i * 16 + j);

	  int[] data = new int[4];
	  for (int i = 0; i < 4; i++)
		data[i] = (rec[1 + i * 2] << 8) + rec[1 + i * 2 + 1];

	  MultiBools mb = (MultiBools)o;
	  for (int i = 0; i < mb.Count;i++ )
	  {
		int idx = ports[i];
		if (mb[i].Value)
		  data[idx / 16] |= (1 << (idx % 16));
		else
		  data[idx / 16] &= ~(1 << (idx % 16));
	  }

	  // Builds the outgoing packet from 0x58, slot, port and the four words, each high byte first.
	  rec.Clear();
	  rec.Add(0x58);
	  rec.Add((byte)Slot);
	  rec.Add((byte)Port);
	  for (int i = 0; i < 4; i++)
	  {
		rec.Add((byte)((data[i] >> 8) & 0xff));
		rec.Add((byte)(data[i] & 0xff));
	  }

	  Con.ExchangePacket(rec);
	}
  }
}
