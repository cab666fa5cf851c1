/*
 * Reads one dynamic MAC table entry for a slot. It sends command 0x57 with the slot and a 16-bit
 * entry offset, then decodes the reply into a DynamicMacBbStatus holding the age, the MAC address
 * and the per-port membership.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    public class PgmDynamicMacBb : PgmProtocol
    {
        protected int DataOffset;
        int Slot;
        int[] PortRemap;
        string[] PortNames;




        public PgmDynamicMacBb(int slot, int ofst, int[] remap, string[] pname)
        {
            DataOffset = ofst;
            Slot = slot;
            PortRemap = remap;
            PortNames = pname;
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            data.Add(0x57);
            data.Add((byte)(Slot & 0xFF));
            data.Add((byte)(DataOffset >> 8 & 0xFF));
            data.Add((byte)(DataOffset & 0xFF));

            Con.ExchangePacket(data);

            int[] val = new int[5];
            for (int i = 0; i < val.Length; ++i)
            {
                // Reply bytes 1 to 10 form five big-endian 16-bit words.
                val[i] = data[1 + 2 * i] << 8;
                val[i] += data[2 + 2 * i] << 0;
            }

            DynamicMacBbStatus ret = new DynamicMacBbStatus();
            ret.Slot = Slot;
            // Word 1 packs the age in its low four bits and eleven port flags in bits 4 to 14;
            // 0x0035 gives age 5 with flags 0 and 1 set.
            ret.Age = val[1] & 0x000F;

            MacAddr mac = new MacAddr();
            for (int i = 0; i < 3; ++i)
            {
                mac.MacBytes[2 * i] = (byte)(val[2 + i] >> 8 & 0xFF);
                mac.MacBytes[2 * i + 1] = (byte)(val[2 + i] >> 0 & 0xFF);
            }
            ret.Mac = mac;

            bool[] bits = new bool[11];
            for (int i = 0; i < bits.Length; ++i)
            {
                bits[i] = ((val[1] >> (4 + i)) & 1) == 1;
            }

            ret.Ports = new MultiBools(PortRemap.Length, false);
            for (int i = 0; i < ret.Ports.Count; ++i)
            {
                ret.Ports[i].Name = PortNames[i];
                // Every PortRemap entry must lie between 0 and 10, and PortNames must be at least
                // as long as PortRemap, or indexing throws.
                ret.Ports[i].Value = bits[PortRemap[i]];
            }


            return ret;
        }
    }
}
