/*
 * Reads and writes the VLAN membership of one slot and port as named booleans, packed as bits in
 * mask bytes. It reads with command 89 and writes with 88.
 */
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// Programming of bb port vlan
    /// </summary>
    public class PgmPortVlanBb : PgmProtocol
    {
        protected int Slot;
        protected int Port;
        protected string[] PortNames;
        /// <summary>
        /// PortCount[i] gives how many low bits of mask byte i are in use.
        /// </summary>
        protected int[] PortCount;

        public PgmPortVlanBb(int s, int p, string[] pnames, int[] pc)
        {
            Slot = s;
            Port = p;
            PortNames = pnames;
            PortCount = pc;
        }

        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(89);
            cmds.Add((byte)Slot);
            cmds.Add((byte)Port);
            Con.ExchangePacket(cmds);
            bool[] b = new bool[PortNames.Length];
            MultiBools mb = new MultiBools(b);
            List<int> li = new List<int>();
            // Builds the bit positions in name order; with PortCount {3, 2} they are 0, 1, 2, 8
            // and 9.
            for (int i = 0; i < PortCount.Length; i++)
                for (int x = 0; x < PortCount[i]; x++)
                    li.Add(i * 8 + x);
            // PortNames must not be longer than the sum of PortCount, or li[i] goes out of range.
            for (int i = 0; i < mb.Count; i++)
            {
                int pin = li[i];
                mb[i].Name = PortNames[i];
                // Position 9, for example, is bit 1 of reply byte 2.
                mb[i].Value = (cmds[1 + pin / 8] & 1 << (pin % 8)) > 0;
            }
            return mb;
        }

        protected override void WriteObject(object o)
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(89);
            cmds.Add((byte)Slot);
            cmds.Add((byte)Port);
            Con.ExchangePacket(cmds);
            List<int> pins = new List<int>();

            for (int i = 0; i < PortCount.Length; i++)
                for (int x = 0; x < PortCount[i]; x++)
                    pins.Add(i * 8 + x);

            MultiBools mb = (MultiBools)o;
            for (int i = 0; i < mb.Count; i++)
            {
                int pin = pins[i];
                // Only the bits mapped to names change; unused bits keep the values just read.
                if (mb[i].Value)
                    cmds[1 + pin / 8] |= (byte)((int)1 << (pin % 8));
                else
                    cmds[1 + pin / 8] &= (byte)~((int)1 << (pin % 8));
            }

            // Reuses the reply as the write frame. Index 0 becomes command 88, and slot and port
            // are inserted after it, so the mask bytes start at index 3.
            cmds[0] = 88;
            cmds.Insert(1, (byte)Slot);
            cmds.Insert(2, (byte)Port);
            Con.ExchangePacket(cmds);
        }
    }
}
