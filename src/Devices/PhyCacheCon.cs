/*
 * Caches two bytes for each address and port pair in 32 by 32 tables. WriteCache fills an entry
 * from a successful 'C' reply or from a 'B' request. ReadCache then answers a later 'C' request
 * from the table whenever that pair is marked valid. ClearCache invalidates every entry.
 */
namespace Rensatix.Devices {
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using Rensatix;
    using Rensatix.Attributes;
    using Rensatix.Devices;

    public class PhyCacheCon : CacheConBase {
        private bool[,] Valid = new bool[32, 32];
        private byte[,] PhyReg1 = new byte[32, 32];
        private byte[,] PhyReg2 = new byte[32, 32];

        public override bool ReadCache(List<byte> list) {
            // In a request, byte 0 is the command and bytes 1 and 2 index the tables; an index of
            // 32 or more throws.
            if (list[0] == 'C') {
                int addr = list[1];
                int port = list[2];
                if (!Valid[addr, port]) {
                    return false;
                }
                // On a hit the request list is overwritten in place as a reply: a 0 status byte
                // followed by the two cached bytes.
                list.Clear();
                list.Add(0);
                list.Add(PhyReg1[addr, port]);
                list.Add(PhyReg2[addr, port]);

                return true;
            } else
                return false;
        }

        public override bool WriteCache(byte[] qq, byte[] aa) {
            // A 'C' reply is cached only when its first byte is 0, and its bytes 1 and 2 are
            // stored.
            if (qq[0] == 'C' && aa[0] == 0) {
                int addr = qq[1];
                int port = qq[2];
                Valid[addr, port] = true;
                PhyReg1[addr, port] = aa[1];
                PhyReg2[addr, port] = aa[2];

                return true;
            } else if (qq[0] == 'B') {
                int addr = qq[1];
                int port = qq[2];
                Valid[addr, port] = true;
                PhyReg1[addr, port] = qq[3];
                PhyReg2[addr, port] = qq[4];

                // Returns false even though the entry was stored.
                return false;    
            } else
                return false;
        }

        /// <summary>
        /// Only the valid flags are reset; the old register bytes stay in place but are not read
        /// until they are rewritten.
        /// </summary>
        public override void ClearCache() {
            for (int i = 0; i < Valid.GetLength(0); ++i)
                for (int j = 0; j < Valid.GetLength(1); ++j)
                    Valid[i, j] = false;
        }
    }
}
