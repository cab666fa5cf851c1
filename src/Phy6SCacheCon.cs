/*
 * Caches two register bytes per module, port and PHY index, for up to 4 modules, 16 ports and 32
 * indexes, keyed by bytes 1 to 3 of a request. WriteCache fills a slot from a read request's reply
 * or from a write request's payload. ReadCache answers read requests from a filled slot, and
 * ClearCache marks every slot empty.
 */
namespace Rensatix
{
    using System.Collections.Generic;
    using Rensatix.Devices;

    public class Phy6SCacheCon : CacheConBase
    {
        bool[, ,] Valid = new bool[4, 16, 32];
        byte[, ,] PhyReg1 = new byte[4, 16, 32];
        byte[, ,] PhyReg2 = new byte[4, 16, 32];

        public override bool ReadCache(List<byte> list)
        {
            // Only read requests (code 0x51) are served. Index bytes at or beyond 4, 16 or 32
            // throw IndexOutOfRangeException.
            if (list[0] != 0x51)
            {
                return false;
            }

            int modul = list[1];
            int port = list[2];
            int phyidx = list[3];

            // not get cache
            if (!Valid[modul, port, phyidx])
            {
                return false;
            }

            // The list is rewritten in place into the same reply shape WriteCache stores from:
            // status 0, then the two register bytes.
            list.Clear();
            list.Add(0);
            list.Add(PhyReg1[modul, port, phyidx]);
            list.Add(PhyReg2[modul, port, phyidx]);

            return true;
        }

        public override bool WriteCache(byte[] qq, byte[] aa)
        {
            // read PhyReg

            if (qq[0] == 0x51 && aa[0] == 0)
            {
                int modul = qq[1];
                int port = qq[2];
                int phyidx = qq[3];

                Valid[modul, port, phyidx] = true;
                PhyReg1[modul, port, phyidx] = aa[1];
                PhyReg2[modul, port, phyidx] = aa[2];

                return true;
            }
            else
            {
                // write PhyReg
                if (qq[0] == 0x50)
                {
                    int modul = qq[1];
                    int port = qq[2];
                    int phyidx = qq[3];

                    // Records bytes 4 and 5 so that a later read is served from the cache, and
                    // returns false, unlike the read path.
                    Valid[modul, port, phyidx] = true;
                    PhyReg1[modul, port, phyidx] = qq[4];
                    PhyReg2[modul, port, phyidx] = qq[5];
                }

                return false;
            }
        }

        /// <summary>
        /// Only the flags are reset. Old register bytes remain, but they cannot be read until the
        /// slot is filled again.
        /// </summary>
        public override void ClearCache()
        {
            for (int m = 0; m < Valid.GetLength(0); m++)
            {
                for (int p = 0; p < Valid.GetLength(1); p++)
                {
                    for (int i = 0; i < Valid.GetLength(2); i++)
                    {
                        Valid[m, p, i] = false;
                    }
                }
            }
        }
    }
}
