/*
 * Walks the device's dynamic MAC table one entry at a time. PgmDynamicMacList creates a
 * PgmDynamicMac for each index and reads it on the same connection, collecting entries until one
 * reports age 0. PgmDynamicMac sends command 0x4A with a 16-bit index and decodes the reply into a
 * DynamicMac6097Status.
 */
using System.Collections.Generic;
using System.Linq;

namespace Rensatix.Devices
{
    public class PgmDynamicMacList : PgmProtocol
    {
        int[] PortRemap;
        string[] PortNames;


        public PgmDynamicMacList(int[] remap, string[] pname)
        {
            PortRemap = remap;
            PortNames = pname;
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            List<DynamicMac6097Status> ret = new List<DynamicMac6097Status>();
            
            // At most 8196 indexes are tried, and the first entry with age 0 ends the walk, so
            // entries after it are never read.
            for (int i = 0; i < 8192 + 4; ++i )
            {
                PgmDynamicMac p = new PgmDynamicMac(i, PortRemap, PortNames);
                DynamicMac6097Status  ss = (DynamicMac6097Status)p.Read(Con);
                if (ss.Age == 0)
                    break;

                ret.Add(ss);
            }

            // For an empty table, where index 0 already has age 0, the result is an empty array.
            return ret.ToArray();
        }
    }

    public class PgmDynamicMac : PgmProtocol
    {
        protected int DataOffset;
        int[] PortRemap;
        string[] PortNames;




        public PgmDynamicMac(int ofst,  int[] remap, string[] pname)
        {
            DataOffset = ofst;

            // Remap entries equal to 99 are dropped together with the name at the same position:
            // remap {0, 99, 2} with names A, B, C leaves {0, 2} and A, C.
            List<int> r = new List<int>();
            List<string> p = new List<string>();
            for (int i = 0; i < remap.Length; ++i)
            {
                if (remap[i] == 99)
                    continue;

                r.Add(remap[i]);
                p.Add(pname[i]);
            }
            PortRemap = r.ToArray();
            PortNames = p.ToArray();
        }

        protected override object ReadObject()
        {
            List<byte> data = new List<byte>();
            data.Add(0x4A);
            // The index goes out high byte first, so index 300 is sent as 0x01, 0x2C.
            data.Add((byte)(DataOffset >> 8 & 0xFF));
            data.Add((byte)(DataOffset & 0xFF));
            
            Con.ExchangePacket(data);

            int[] val = new int[5];
            for (int i = 0; i < val.Length; ++i)
            {
                val[i] = data[1 + 2 * i] << 8;
                val[i] += data[2 + 2 * i] << 0;
            }

            DynamicMac6097Status ret = new DynamicMac6097Status();
            // Decoding matches PgmDynamicMacBb: the age comes from the low four bits of word 1,
            // the MAC bytes from words 2 to 4 high byte first, and the port flags from bits 4 to
            // 14.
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
                ret.Ports[i].Value = bits[PortRemap[i]];
            }


            return ret;
        }
    }
}
