/*
 * Reads and writes one field of a device's global settings block; the Type given at construction
 * decides which field and which enum type. Both directions first send the read command Addr + 1
 * and take the reply bytes from the same list. In that reply, byte 1 carries the bus mode, byte 2
 * the expansion mapping and byte 3 the bus speed. ReadObject turns the selected byte into an enum
 * member. WriteObject patches only that byte in the block it has just read and sends seven bytes
 * back under command Addr, so the other fields go back as they were read.
 */
using System;
using System.Collections.Generic;

namespace Rensatix.Devices
{
    /// <summary>
    /// Programming of globals v20
    /// </summary>
    internal class PgmGlobal20 : PgmProtocol
    {
        /// <summary>
        /// A type to switch on
        /// </summary>
        protected Type t;

        /// <summary>
        /// Uses the default block address 122, so reads go out as command 123 and writes as command
        /// 122.
        /// </summary>
        public PgmGlobal20(Type tp)
            : this(tp, 122)
        {
        }

        /// <summary>
        /// addr is the write command of the block, and the read command is always addr + 1. Because
        /// both are cast to byte, addr must stay at or below 254; at 255 the read command wraps to
        /// 0.
        /// </summary>
        public PgmGlobal20(Type tp, int addr)
        {
            // tp must be one of the enum types tested in ReadObject and WriteObject. With any
            // other type, reads return null and writes send nothing.
            t = tp;
            Addr = addr;
        }

        /// <summary>
        /// The offset address
        /// </summary>
        protected int Addr;

        /// <summary>
        /// Maps the byte that belongs to t onto a member of t. Each type has its own table, and a
        /// code outside that table falls back to the type's default (Rs485, None or Baud9600)
        /// rather than throwing.
        /// </summary>
        protected override object ReadObject()
        {
            List<byte> cmds = new List<byte>();
            // The request is only the read command byte, with no payload.
            cmds.Add((byte)(Addr + 1));
            // The code reads the reply from cmds after this call, so it relies on ExchangePacket
            // filling the list with the device's answer, with the data starting at index 1.
            Con.ExchangePacket(cmds);

            // Byte 1 holds the bus mode. The same numeric code can mean a different mode in
            // another device family, so each enum type gets its own switch rather than a shared
            // table.
            if (t.Equals(typeof(BusModeSwitchRseV20)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchRseV20.Rs485;
                    case 2:
                        return BusModeSwitchRseV20.Rs232;
                    case 3:
                        return BusModeSwitchRseV20.Galaxy;
                    case 4:
                        return BusModeSwitchRseV20.Dominus;
                    case 64:
                        return BusModeSwitchRseV20.Expc;
                    // Codes such as 1, 5 to 8 and 80 are not in this table. A device reporting 5
                    // therefore reads as Rs485, and writing that value back stores 0.
                    default:
                        return BusModeSwitchRseV20.Rs485;
                }
            }

            // Extends the RseV20 table with Peridect485 at 5, Paradox at 6 and Peridect232 at 7.
            if (t.Equals(typeof(BusModeSwitchRseV21)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchRseV21.Rs485;
                    case 2:
                        return BusModeSwitchRseV21.Rs232;
                    case 3:
                        return BusModeSwitchRseV21.Galaxy;
                    case 4:
                        return BusModeSwitchRseV21.Dominus;
                    case 5:
                        return BusModeSwitchRseV21.Peridect485;
                    case 6:
                        return BusModeSwitchRseV21.Paradox;
                    case 7:
                        return BusModeSwitchRseV21.Peridect232;
                    case 64:
                        return BusModeSwitchRseV21.Expc;
                    default:
                        return BusModeSwitchRseV21.Rs485;
                }
            }

            // Compared with RseV21, Paradox is gone, so code 6 now falls to the default, and code
            // 8 is added as Cias.
            if (t.Equals(typeof(BusModeSwitchRseV22)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchRseV22.Rs485;
                    case 2:
                        return BusModeSwitchRseV22.Rs232;
                    case 3:
                        return BusModeSwitchRseV22.Galaxy;
                    case 4:
                        return BusModeSwitchRseV22.Dominus;
                    case 5:
                        return BusModeSwitchRseV22.Peridect485;
                    case 7:
                        return BusModeSwitchRseV22.Peridect232;
                    case 8:
                        return BusModeSwitchRseV22.Cias;
                    case 64:
                        return BusModeSwitchRseV22.Expc;
                    default:
                        return BusModeSwitchRseV22.Rs485;
                }
            }

            // Same codes as RseV22, plus Selrovo at 80.
            if (t.Equals(typeof(BusModeSwitchRseV50)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchRseV50.Rs485;
                    case 2:
                        return BusModeSwitchRseV50.Rs232;
                    case 3:
                        return BusModeSwitchRseV50.Galaxy;
                    case 4:
                        return BusModeSwitchRseV50.Dominus;
                    case 5:
                        return BusModeSwitchRseV50.Peridect485;
                    case 7:
                        return BusModeSwitchRseV50.Peridect232;
                    case 8:
                        return BusModeSwitchRseV50.Cias;
                    case 64:
                        return BusModeSwitchRseV50.Expc;
                    // Code 80 is mapped only in the two V50 tables; every other bus mode type
                    // reads it as Rs485.
                    case 80:
                        return BusModeSwitchRseV50.Selrovo;
                    default:
                        return BusModeSwitchRseV50.Rs485;
                }
            }

            // The E-series tables have no Rs232 entry, so code 2 reads as Rs485 for this type.
            if (t.Equals(typeof(BusModeSwitchEV20)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchEV20.Rs485;
                    case 3:
                        return BusModeSwitchEV20.Galaxy;
                    case 4:
                        return BusModeSwitchEV20.Dominus;
                    case 64:
                        return BusModeSwitchEV20.Expc;
                    default:
                        return BusModeSwitchEV20.Rs485;
                }
            }

            // Code 5 maps to a single Peridect member instead of separate 485 and 232 members, and
            // code 7 is not in this table.
            if (t.Equals(typeof(BusModeSwitchEV22)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchEV22.Rs485;
                    case 3:
                        return BusModeSwitchEV22.Galaxy;
                    case 4:
                        return BusModeSwitchEV22.Dominus;
                    case 5:
                        return BusModeSwitchEV22.Peridect;
                    case 8:
                        return BusModeSwitchEV22.Cias;
                    case 64:
                        return BusModeSwitchEV22.Expc;
                    default:
                        return BusModeSwitchEV22.Rs485;
                }
            }

            // Same codes as EV22, plus Selrovo at 80.
            if (t.Equals(typeof(BusModeSwitchEV50)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchEV50.Rs485;
                    case 3:
                        return BusModeSwitchEV50.Galaxy;
                    case 4:
                        return BusModeSwitchEV50.Dominus;
                    case 5:
                        return BusModeSwitchEV50.Peridect;
                    case 8:
                        return BusModeSwitchEV50.Cias;
                    case 64:
                        return BusModeSwitchEV50.Expc;
                    case 80:
                        return BusModeSwitchEV50.Selrovo;
                    default:
                        return BusModeSwitchEV50.Rs485;
                }
            }

            // For this type code 10 means Adpro, while the EcaV24 table reads the same code as
            // Gpp. The meaning of a code depends on t, not on the byte alone.
            if (t.Equals(typeof(BusModeLan485MiniV29)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeLan485MiniV29.Rs485;
                    case 3:
                        return BusModeLan485MiniV29.Galaxy;
                    case 4:
                        return BusModeLan485MiniV29.Dominus;
                    case 5:
                        return BusModeLan485MiniV29.Peridect;
                    case 8:
                        return BusModeLan485MiniV29.Cias;
                    case 10:
                        return BusModeLan485MiniV29.Adpro;
                    case 64:
                        return BusModeLan485MiniV29.Expc;
                    default:
                        return BusModeLan485MiniV29.Rs485;
                }
            }

            // Code 1 (Rs422) appears only in the Eca tables and the Lan485V20 table; every other
            // mode type reads it as Rs485.
            if (t.Equals(typeof(BusModeSwitchEcaV22)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchEcaV22.Rs485;
                    case 1:
                        return BusModeSwitchEcaV22.Rs422;
                    case 3:
                        return BusModeSwitchEcaV22.Galaxy;
                    case 4:
                        return BusModeSwitchEcaV22.Dominus;
                    case 5:
                        return BusModeSwitchEcaV22.Peridect;
                    case 6:
                        return BusModeSwitchEcaV22.Paradox;
                    case 8:
                        return BusModeSwitchEcaV22.Cias;
                    case 64:
                        return BusModeSwitchEcaV22.Expc;
                    default:
                        return BusModeSwitchEcaV22.Rs485;
                }
            }

            // Compared with EcaV22, code 6 (Paradox) is gone and codes 9 (Apolo) and 10 (Gpp) are
            // added.
            if (t.Equals(typeof(BusModeSwitchEcaV24)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeSwitchEcaV24.Rs485;
                    case 1:
                        return BusModeSwitchEcaV24.Rs422;
                    case 3:
                        return BusModeSwitchEcaV24.Galaxy;
                    case 4:
                        return BusModeSwitchEcaV24.Dominus;
                    case 5:
                        return BusModeSwitchEcaV24.Peridect;
                    case 8:
                        return BusModeSwitchEcaV24.Cias;
                    case 9:
                        return BusModeSwitchEcaV24.Apolo;
                    case 10:
                        return BusModeSwitchEcaV24.Gpp;
                    case 64:
                        return BusModeSwitchEcaV24.Expc;
                    default:
                        return BusModeSwitchEcaV24.Rs485;
                }
            }

            // Smallest table with Rs422, covering codes 0, 1, 3, 4 and 64; anything else,
            // including 2 and 5, reads as Rs485.
            if (t.Equals(typeof(BusModeLan485V20)))
            {
                switch (cmds[1])
                {
                    case 0:
                        return BusModeLan485V20.Rs485;
                    case 1:
                        return BusModeLan485V20.Rs422;
                    case 3:
                        return BusModeLan485V20.Galaxy;
                    case 4:
                        return BusModeLan485V20.Dominus;
                    case 64:
                        return BusModeLan485V20.Expc;
                    default:
                        return BusModeLan485V20.Rs485;
                }
            }

            // Byte 2 holds the expansion mapping. Expc n is stored as n + 1, so Expc1 is 2 and
            // Expc15 is 16. Code 1 is not used and reads as None.
            if (t.Equals(typeof(BusDevExpcMap)))
            {
                // This branch reads index 2, so the reply must have at least three entries.
                switch (cmds[2])
                {
                    case 0:
                        return BusDevExpcMap.None;
                    case 2:
                        return BusDevExpcMap.Expc1;
                    case 3:
                        return BusDevExpcMap.Expc2;
                    case 4:
                        return BusDevExpcMap.Expc3;
                    case 5:
                        return BusDevExpcMap.Expc4;
                    case 6:
                        return BusDevExpcMap.Expc5;
                    case 7:
                        return BusDevExpcMap.Expc6;
                    case 8:
                        return BusDevExpcMap.Expc7;
                    case 9:
                        return BusDevExpcMap.Expc8;
                    case 10:
                        return BusDevExpcMap.Expc9;
                    case 11:
                        return BusDevExpcMap.Expc10;
                    case 12:
                        return BusDevExpcMap.Expc11;
                    case 13:
                        return BusDevExpcMap.Expc12;
                    case 14:
                        return BusDevExpcMap.Expc13;
                    case 15:
                        return BusDevExpcMap.Expc14;
                    case 16:
                        return BusDevExpcMap.Expc15;
                    default:
                        return BusDevExpcMap.None;
                }
            }

            // Byte 3 holds the bus speed code. Codes 0 to 5 double from 1200 (code 3 gives 1200 ×
            // 2 × 2 × 2 = 9600), and code 6 jumps to 57600.
            if (t.Equals(typeof(BusSpeed57k6)))
            {
                switch (cmds[3])
                {
                    case 0:
                        return BusSpeed57k6.Baud1200;
                    case 1:
                        return BusSpeed57k6.Baud2400;
                    case 2:
                        return BusSpeed57k6.Baud4800;
                    case 3:
                        return BusSpeed57k6.Baud9600;
                    case 4:
                        return BusSpeed57k6.Baud19200;
                    case 5:
                        return BusSpeed57k6.Baud38400;
                    case 6:
                        return BusSpeed57k6.Baud57600;
                    // An unknown speed code reads as Baud9600, which is written back as code 3.
                    default:
                        return BusSpeed57k6.Baud9600;
                }
            }

            // Reached only when t matches none of the types above.
            return null;
        }

        /// <summary>
        /// Read-modify-write: fetches the block, changes only the byte for t, then writes seven
        /// bytes back, so the other fields keep the values just read. o must be a boxed value of
        /// the enum type named by t, since every branch unboxes it to that type.
        /// </summary>
        protected override void WriteObject(object o)
        {
            List<byte> cmds = new List<byte>();
            // Uses the same read command as ReadObject. The block has to be read first because the
            // write frame always carries all seven data bytes.
            cmds.Add((byte)(Addr + 1));
            Con.ExchangePacket(cmds);

            if (t.Equals(typeof(BusModeSwitchRseV20)))
            {
                // Pre-clearing byte 1 means an enum member missing from the cases below is written
                // as code 0, the Rs485 code, instead of keeping the device's current mode.
                cmds[1] = 0;
                switch ((BusModeSwitchRseV20)o)
                {
                    case BusModeSwitchRseV20.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchRseV20.Rs232:
                        cmds[1] = 2;
                        break;
                    case BusModeSwitchRseV20.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchRseV20.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchRseV20.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchRseV21)))
            {
                cmds[1] = 0;
                // The write tables mirror the read tables code for code, so reading back after a
                // write returns the same member.
                switch ((BusModeSwitchRseV21)o)
                {
                    case BusModeSwitchRseV21.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchRseV21.Rs232:
                        cmds[1] = 2;
                        break;
                    case BusModeSwitchRseV21.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchRseV21.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchRseV21.Peridect485:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchRseV21.Paradox:
                        cmds[1] = 6;
                        break;
                    case BusModeSwitchRseV21.Expc:
                        cmds[1] = 64;
                        break;
                    // Case order carries no meaning: Peridect232 is listed after Expc here but
                    // still writes 7.
                    case BusModeSwitchRseV21.Peridect232:
                        cmds[1] = 7;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchRseV22)))
            {
                // Code 6 is absent here, matching the read table where Paradox does not exist for
                // this type.
                cmds[1] = 0;
                switch ((BusModeSwitchRseV22)o)
                {
                    case BusModeSwitchRseV22.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchRseV22.Rs232:
                        cmds[1] = 2;
                        break;
                    case BusModeSwitchRseV22.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchRseV22.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchRseV22.Peridect485:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchRseV22.Expc:
                        cmds[1] = 64;
                        break;
                    case BusModeSwitchRseV22.Peridect232:
                        cmds[1] = 7;
                        break;
                    case BusModeSwitchRseV22.Cias:
                        cmds[1] = 8;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchRseV50)))
            {
                // Same pre-clear rule as the other mode types; of the mode types, only this one
                // and EV50 can write 80.
                cmds[1] = 0;
                switch ((BusModeSwitchRseV50)o)
                {
                    case BusModeSwitchRseV50.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchRseV50.Rs232:
                        cmds[1] = 2;
                        break;
                    case BusModeSwitchRseV50.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchRseV50.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchRseV50.Peridect485:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchRseV50.Peridect232:
                        cmds[1] = 7;
                        break;
                    case BusModeSwitchRseV50.Cias:
                        cmds[1] = 8;
                        break;
                    case BusModeSwitchRseV50.Expc:
                        cmds[1] = 64;
                        break;
                    case BusModeSwitchRseV50.Selrovo:
                        cmds[1] = 80;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchEV20)))
            {
                // No Rs232 case, so the only codes this type writes are 0, 3, 4 and 64.
                cmds[1] = 0;
                switch ((BusModeSwitchEV20)o)
                {
                    case BusModeSwitchEV20.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchEV20.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchEV20.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchEV20.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchEV22)))
            {
                // Peridect writes 5, the same code RseV21 and later use for Peridect485.
                cmds[1] = 0;
                switch ((BusModeSwitchEV22)o)
                {
                    case BusModeSwitchEV22.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchEV22.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchEV22.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchEV22.Peridect:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchEV22.Cias:
                        cmds[1] = 8;
                        break;
                    case BusModeSwitchEV22.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchEV50)))
            {
                // Adds Selrovo at 80 to the EV22 set.
                cmds[1] = 0;
                switch ((BusModeSwitchEV50)o)
                {
                    case BusModeSwitchEV50.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchEV50.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchEV50.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchEV50.Peridect:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchEV50.Cias:
                        cmds[1] = 8;
                        break;
                    case BusModeSwitchEV50.Expc:
                        cmds[1] = 64;
                        break;
                    case BusModeSwitchEV50.Selrovo:
                        cmds[1] = 80;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeLan485MiniV29)))
            {
                // Adpro writes 10, the code EcaV24 uses for Gpp.
                cmds[1] = 0;
                switch ((BusModeLan485MiniV29)o)
                {
                    case BusModeLan485MiniV29.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeLan485MiniV29.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeLan485MiniV29.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeLan485MiniV29.Peridect:
                        cmds[1] = 5;
                        break;
                    case BusModeLan485MiniV29.Cias:
                        cmds[1] = 8;
                        break;
                    // Reads and writes agree on 10 for this type, so Adpro survives a round trip.
                    case BusModeLan485MiniV29.Adpro:
                        cmds[1] = 10;
                        break;
                    case BusModeLan485MiniV29.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchEcaV22)))
            {
                // Writes 1 for Rs422; the Eca types and Lan485V20 share this code.
                cmds[1] = 0;
                switch ((BusModeSwitchEcaV22)o)
                {
                    case BusModeSwitchEcaV22.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchEcaV22.Rs422:
                        cmds[1] = 1;
                        break;
                    case BusModeSwitchEcaV22.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchEcaV22.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchEcaV22.Peridect:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchEcaV22.Paradox:
                        cmds[1] = 6;
                        break;
                    case BusModeSwitchEcaV22.Cias:
                        cmds[1] = 8;
                        break;
                    case BusModeSwitchEcaV22.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeSwitchEcaV24)))
            {
                // Apolo writes 9 and Gpp writes 10; Paradox has no entry for this type.
                cmds[1] = 0;
                switch ((BusModeSwitchEcaV24)o)
                {
                    case BusModeSwitchEcaV24.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeSwitchEcaV24.Rs422:
                        cmds[1] = 1;
                        break;
                    case BusModeSwitchEcaV24.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeSwitchEcaV24.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeSwitchEcaV24.Peridect:
                        cmds[1] = 5;
                        break;
                    case BusModeSwitchEcaV24.Cias:
                        cmds[1] = 8;
                        break;
                    case BusModeSwitchEcaV24.Apolo:
                        cmds[1] = 9;
                        break;
                    case BusModeSwitchEcaV24.Gpp:
                        cmds[1] = 10;
                        break;
                    case BusModeSwitchEcaV24.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusModeLan485V20)))
            {
                // Writes the five codes 0, 1, 3, 4 and 64, matching its read table.
                cmds[1] = 0;
                switch ((BusModeLan485V20)o)
                {
                    case BusModeLan485V20.Rs485:
                        cmds[1] = 0;
                        break;
                    case BusModeLan485V20.Rs422:
                        cmds[1] = 1;
                        break;
                    case BusModeLan485V20.Galaxy:
                        cmds[1] = 3;
                        break;
                    case BusModeLan485V20.Dominus:
                        cmds[1] = 4;
                        break;
                    case BusModeLan485V20.Expc:
                        cmds[1] = 64;
                        break;
                }
            }
            else if (t.Equals(typeof(BusDevExpcMap)))
            {
                // There is no pre-clear here, so a BusDevExpcMap value outside the listed members
                // leaves byte 2 as read from the device. For example, Expc4 writes 5.
                switch ((BusDevExpcMap)o)
                {
                    case BusDevExpcMap.None:
                        cmds[2] = 0;
                        break;
                    case BusDevExpcMap.Expc1:
                        cmds[2] = 2;
                        break;
                    case BusDevExpcMap.Expc2:
                        cmds[2] = 3;
                        break;
                    case BusDevExpcMap.Expc3:
                        cmds[2] = 4;
                        break;
                    case BusDevExpcMap.Expc4:
                        cmds[2] = 5;
                        break;
                    case BusDevExpcMap.Expc5:
                        cmds[2] = 6;
                        break;
                    case BusDevExpcMap.Expc6:
                        cmds[2] = 7;
                        break;
                    case BusDevExpcMap.Expc7:
                        cmds[2] = 8;
                        break;
                    case BusDevExpcMap.Expc8:
                        cmds[2] = 9;
                        break;
                    case BusDevExpcMap.Expc9:
                        cmds[2] = 10;
                        break;
                    case BusDevExpcMap.Expc10:
                        cmds[2] = 11;
                        break;
                    case BusDevExpcMap.Expc11:
                        cmds[2] = 12;
                        break;
                    case BusDevExpcMap.Expc12:
                        cmds[2] = 13;
                        break;
                    case BusDevExpcMap.Expc13:
                        cmds[2] = 14;
                        break;
                    case BusDevExpcMap.Expc14:
                        cmds[2] = 15;
                        break;
                    case BusDevExpcMap.Expc15:
                        cmds[2] = 16;
                        break;
                }
            }
            else if (t.Equals(typeof(BusSpeed57k6)))
            {
                // There is no pre-clear here either. For example, Baud19200 writes 4 into byte 3,
                // while bytes 1 and 2 keep the values just read.
                switch ((BusSpeed57k6)o)
                {
                    case BusSpeed57k6.Baud1200: cmds[3] = 0; break;
                    case BusSpeed57k6.Baud2400: cmds[3] = 1; break;
                    case BusSpeed57k6.Baud4800: cmds[3] = 2; break;
                    case BusSpeed57k6.Baud9600: cmds[3] = 3; break;
                    case BusSpeed57k6.Baud19200: cmds[3] = 4; break;
                    case BusSpeed57k6.Baud38400: cmds[3] = 5; break;
                    case BusSpeed57k6.Baud57600: cmds[3] = 6; break;
                }
            }
            else
                return;

            // The write frame is the block address Addr followed by the seven data bytes from the
            // read reply.
            List<byte> cmds2 = new List<byte>();
            cmds2.Add((byte)Addr);

            // Copies reply bytes 1 to 7 unchanged except for the one patched above. The read reply
            // must hold at least eight entries, or the indexing throws.
            for (int i = 0; i < 7; i++)
                cmds2.Add(cmds[1 + i]);

            // With the default address this sends 122, then mode, mapping, speed and four more
            // bytes as read.
            Con.ExchangePacket(cmds2);
        }
    }
}
