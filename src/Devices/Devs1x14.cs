/*
 * Reads and writes static MAC table entries and wires device status objects to their accessors.
 * PgmStaticMac fetches one table record with command 0x49 and decodes its enable flag, its port
 * membership mask or its six MAC bytes. A write fetches the same record, patches one field and
 * sends it back under command 0x48. CfgCreatorStaticMac6097 binds three properties of an entry to
 * three such accessors sharing one index and port remap. The other two creators bind a port's Link
 * state and the dynamic MAC list, turning off read caching on both status objects first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace Rensatix.Devices
{
    public class PgmStaticMac : PgmProtocol
    {
        /// <summary>
        /// Table index; only its low byte goes on the wire, so 256 and 0 address the same record.
        /// </summary>
        protected int Addr;
        /// <summary>
        /// Selects the field: 0 is the enable flag, 1 the port membership mask, 2 the MAC address,
        /// as bound in CfgCreatorStaticMac6097.
        /// </summary>
        protected int What;
        private int[] PortRemap;

        public PgmStaticMac(int adr, int w, int[] remap)
        {
            Addr = adr;
            What = w;
            List<int> ports = new List<int>();
            // Entries equal to 99 are dropped, so {0, 99, 3} becomes {0, 3} and the membership
            // list exposes one value per kept entry, in order.
            foreach (int p in remap)
            {
                if (p != 99) ports.Add(p);
            }
            PortRemap = ports.ToArray();
        }

        protected override object ReadObject()
        {
            List<byte> b = new List<byte>();

            b.Add(0x49);// Read
            b.Add((byte)(Addr & 0xff));
            // ExchangePacket leaves the reply in b, which the indexing below relies on; for the
            // MAC case the reply must hold at least 11 bytes.
            Con.ExchangePacket(b);

            switch (What)
            {
                case 0:
                    // The entry counts as enabled only when the reply byte is exactly 0x5a; any
                    // other value reads as false.
                    return b[1] == 0x5a;
                case 1:
                    bool[] bits = new bool[11];
                    // The mask is big-endian over bytes 3 and 4: 0x01, 0x05 gives 0x105, with bits
                    // 0, 2 and 8 set, and with PortRemap {2, 0} the result is {true, true}. Every
                    // kept remap entry must be below 11, or bits[PortRemap[i]] throws.
                    int mask = (b[3] << 8) | b[4];
                    for (int i = 0; i < bits.Length; i++)
                    {
                        bits[i] = ((mask >> i) & 1) == 1;
                    }
                    MultiBools mb = new MultiBools(PortRemap.Length, false);
                    for (int i = 0; i < mb.Count; i++)
                    {
                        mb[i].Value = bits[PortRemap[i]];
                    }
                    return mb;
                case 2:
                    MacAddr mac = new MacAddr();
                    for (int i = 0; i < 6; i++)
                    {
                        mac.MacBytes[i] = b[5 + i];
                    }
                    return mac;
            }
            // Any other What reads as null.
            return null;
        }

        protected override void WriteObject(object o)
        {
            List<byte> b = new List<byte>();

            b.Add(0x49);// Read
            b.Add((byte)(Addr & 0xff));
            // A write is read-modify-write: the current record is fetched first, so fields not
            // being changed go back as the device reported them.
            Con.ExchangePacket(b);

            // The reply's first byte is replaced by the index, so after the 0x48 insert the packet
            // is 0x48, the index, then reply bytes 1 onward.
            b[0] = (byte)(Addr & 0xff);
            switch (What)
            {
                case 0:
                    bool en = (bool)o;
                    b[1] = (byte)(en ? 0x5a : 0);
                    break;
                case 1:
                    MultiBools mb = (MultiBools)o;
                    // Starts from the device's current mask, so bits of ports outside PortRemap
                    // keep their state; PortRemap[i] = 3 sets or clears 0x08.
                    int mask = (b[3] << 8) | b[4];
                    for (int i = 0; i < mb.Count; i++)
                    {
                        int bit = 1 << PortRemap[i];
                        if (mb[i].Value) mask |= bit;
                        else mask &= ~bit;
                    }
                    b[3] = (byte)((mask >> 8) & 0xff);
                    b[4] = (byte)(mask & 0xff);
                    break;
                case 2:
                    MacAddr mac = (MacAddr)o;
                    for (int i = 0; i < 6; i++)
                    {
                        b[5 + i] = mac.MacBytes[i];
                    }
                    break;
            }

            b.Insert(0, 0x48);// Write
            Con.ExchangePacket(b);
        }
    }

    /// <summary>
    /// Each of the three StaticMac6097Config properties gets its own PgmStaticMac, so reading or
    /// writing one field makes its own exchange with the device.
    /// </summary>
    public class CfgCreatorStaticMac6097 : CfgCreatorIndex
    {
        protected int[] Remap;

        public CfgCreatorStaticMac6097(int idx, int[] remap)
            : base(idx)
        {
            Remap = remap;
        }

        protected override Rensatix.Devices.IndexConfig NewIndexConfig()
        {
            return new StaticMac6097Config();
        }

        protected override void SetConfigRW(Rensatix.Devices.BaseConfig c)
        {
            if (c.GetType().Equals(typeof(StaticMac6097Config)))
            {
                StaticMac6097Config cc = (StaticMac6097Config)c;
                // 0.Enabled
                SetCfgRW(() => cc.Enabled, new PgmStaticMac(Idx, 0, Remap));
                // 1.Memberships
                SetCfgRW(() => cc.Memberships, new PgmStaticMac(Idx, 1, Remap));
                // 2.Mac
                SetCfgRW(() => cc.Mac, new PgmStaticMac(Idx, 2, Remap));

            }
            else base.SetConfigRW(c);
        }
    }

    public class CfgCreatorPort100Fx8995 : CfgCreatorPort8995
    {
        public CfgCreatorPort100Fx8995(int idx, int[] remap)
            : base(idx, remap)
        { }

        protected override Rensatix.Devices.PortBaseStatus NewStatus()
        {
            return new PortStatus100Fx();
        }

        protected override void SetConfigRW(Rensatix.Devices.BaseConfig c)
        {
            // Matches the status object from NewStatus, not a config; other objects fall to the
            // 8995 port creator.
            if (c.GetType().Equals(typeof(PortStatus100Fx)))
            {
                PortStatus100Fx cc = (PortStatus100Fx)c;
                // Read caching is turned off so that Link is not served from a stored value.
                cc.SetReadCache(false);
                // Link
                SetCfgRW(() => cc.Link, new PgmRegSwitch(16 + GetPortOffset(PortIndex), 0, 11));
            }
            else base.SetConfigRW(c);
        }
    }

    public class CfgCreatorDynamicMac : CfgCreator
    {
        private int[] PortRemap;
        private String[] PortNames;

        public CfgCreatorDynamicMac(int[] remap, String[] pname)
        {
            PortRemap = remap;
            PortNames = pname;
        }

        public override List<Rensatix.Devices.BaseConfig> GetConfigs()
        {
            List<BaseConfig> cfgs = base.GetConfigs();
            cfgs.Add(new DynamicMacListStatus());

            return cfgs;
        }

        protected override void SetConfigRW(Rensatix.Devices.BaseConfig c)
        {
            if (c.GetType().Equals(typeof(DynamicMacListStatus)))
            {
                DynamicMacListStatus cc = (DynamicMacListStatus)c;
                // As with the port status, caching is off for the list; PgmDynamicMacList receives
                // the same remap and port names given to the constructor.
                cc.SetReadCache(false);
                SetCfgRW(() => cc.Items, new PgmDynamicMacList(PortRemap, PortNames));
            }
            else base.SetConfigRW(c);
        }

    }

}
