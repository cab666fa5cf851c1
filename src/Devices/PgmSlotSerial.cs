using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// Programming of module slot serial
    /// </summary>
    public class PgmSlotSerial : PgmProtocol
    {
        /// <summary>
        /// Data offset (slot type)
        /// </summary>
        protected int SlotOffset;

        public PgmSlotSerial(int slot)
        {
            SlotOffset = slot;
        }

        /// <summary>
        /// Command 65 with sub-command 1 and the slot. The serial is parsed from the reply,
        /// starting after its first byte.
        /// </summary>
        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            cmds.Add(65);
            cmds.Add(1);
            cmds.Add((byte)SlotOffset);
            Con.ExchangePacket(cmds);
            string s = GetSerial(cmds, 1);
            return s;
        }
    }
}
