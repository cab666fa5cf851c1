/*
 * Reads and writes one serial-bus setting for row Idx over SNMP through Con, turning device
 * integers into enum values and back. The Type given at construction picks the setting: the four
 * bus-mode enums share OID column 3, BusSpeed57k6 uses column 4, BusParity column 9 and
 * BusStopBits column 10, while Int32 uses Addr to pick column 5, 6 or 11. Every OID ends with Idx.
 * ReadObject and WriteObject hold matching code tables, so a code added to one must be added to
 * the other; unsupported types or unmapped codes read as null.
 */
#pragma warning disable 1591
namespace Rensatix.Devices
{
	using System;

    public class PgmBusSNMP : PgmProtocol
    {
        /// <summary>
        /// Compared with Equals against each supported type in turn; any other type reads null and
        /// writes nothing.
        /// </summary>
        protected Type T;
        /// <summary>
        /// Only consulted when T is Int32; values other than 3, 6 and 11 read null and write
        /// nothing.
        /// </summary>
        protected int Addr;
        /// <summary>
        /// Appended as the last OID component, e.g. Idx 2 for the speed column gives
        /// "1.7.1.2.1.4.2".
        /// </summary>
        protected int Idx;

        /// <summary>
        /// Leaves Addr at 0, so an Int32 setting built with this constructor matches no column;
        /// Int32 settings need the three-argument form.
        /// </summary>
        public PgmBusSNMP(Type tp,int idx) 
        {
            T = tp;
            Idx = idx;
        }

        public PgmBusSNMP(Type tp, int addr,int idx)
        {
            T = tp;
            Idx = idx;
            Addr = addr;
        }

        protected override object ReadObject()            // Read state from the BB-Port
        {

            Int32 qq;
            if (T.Equals(typeof(BusModeLan232MiniV26)))
            {
                // The result is unboxed to Int32, so a value of any other boxed type throws
                // InvalidCastException here.
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), 1);
                // Only codes 2 and 7 are mapped for this type; any other code falls through to
                // null.
                switch (qq)
                {
                    case 0x02:
                        return BusModeLan232MiniV26.Rs232;
                        
                    case 0x07:
                        return BusModeLan232MiniV26.Peridect232;
                        
                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(BusModeLan485MiniV29)))
            {
                // Same OID column as the other bus-mode types; the enum type alone decides which
                // code table is applied.
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), 1);
                switch (qq)
                {
                    case 0x00:
                        return BusModeLan485MiniV29.Rs485;
                        
                    case 0x03:
                        return BusModeLan485MiniV29.Galaxy;
                        
                    case 0x04:
                        return BusModeLan485MiniV29.Dominus;
                        
                    case 0x05:
                        return BusModeLan485MiniV29.Peridect;
                        
                    case 0x08:
                        return BusModeLan485MiniV29.Cias;
                        
                    case 0x0A:
                        return BusModeLan485MiniV29.Adpro;
                        
                    case 0x40:
                        return BusModeLan485MiniV29.Expc;

                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(BusModeSwitchEV50)))
            {
                // Like the Lan485 table but without Adpro (0x0A) and with Selrovo at 0x50.
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), 1);
                switch (qq)
                {
                    case 0x00:
                        return BusModeSwitchEV50.Rs485;
                        
                    case 0x03:
                        return BusModeSwitchEV50.Galaxy;
                        
                    case 0x04:
                        return BusModeSwitchEV50.Dominus;
                        
                    case 0x05:
                        return BusModeSwitchEV50.Peridect;
                        
                    case 0x08:
                        return BusModeSwitchEV50.Cias;

                    case 0x40:
                        return BusModeSwitchEV50.Expc;

                    case 0x50:
                        return BusModeSwitchEV50.Selrovo;
                        
                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(BusModeSwitchRseV50)))
            {
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), 1);
                // Extends the EV50 table with Rs232 at 2 and Peridect232 at 7, with Peridect485
                // taking code 5.
                switch (qq)
                {
                    case 0x00:
                        return BusModeSwitchRseV50.Rs485;
                        
                    case 0x02:
                        return BusModeSwitchRseV50.Rs232;
                        
                    case 0x03:
                        return BusModeSwitchRseV50.Galaxy;
                        
                    case 0x04:
                        return BusModeSwitchRseV50.Dominus;
                        
                    case 0x05:
                        return BusModeSwitchRseV50.Peridect485;
                        
                    case 0x07:
                        return BusModeSwitchRseV50.Peridect232;
                        
                    case 0x08:
                        return BusModeSwitchRseV50.Cias;
                        
                    case 0x40:
                        return BusModeSwitchRseV50.Expc;

                    case 0x50:
                        return BusModeSwitchRseV50.Selrovo;
                        
                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(BusSpeed57k6)))
            {
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.4.{0}", Idx), 1);
                // Codes 0 to 6 run in ascending baud order, 1200 up to 57600.
                switch (qq)
                {
                    case 0x00:
                        return BusSpeed57k6.Baud1200;
                        
                    case 0x01:
                        return BusSpeed57k6.Baud2400;
                        
                    case 0x02:
                        return BusSpeed57k6.Baud4800;
                        
                    case 0x03:
                        return BusSpeed57k6.Baud9600;
                        
                    case 0x04:
                        return BusSpeed57k6.Baud19200;
                        
                    case 0x05:
                        return BusSpeed57k6.Baud38400;
                        
                    case 0x06:
                        return BusSpeed57k6.Baud57600;
                        
                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(BusParity)))
            {
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.9.{0}", Idx), 1);
                // Parity codes do not follow enum order: None is 4, Even 0, Odd 1, Space 2, Mark
                // 3.
                switch (qq)
                {
                    case 0x04:
                        return BusParity.None;
                        
                    case 0x00:
                        return BusParity.Even;
                        
                    case 0x01:
                        return BusParity.Odd;
                        
                    case 0x03:
                        return BusParity.Mark;
                        
                    case 0x02:
                        return BusParity.Space;
                        
                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(BusStopBits)))
            {
                // Stop-bit codes 0, 1 and 2 stand for 1, 1.5 and 2 stop bits.
                qq = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.10.{0}", Idx), 1);
                switch (qq)
                {
                    case 0x00:
                        return BusStopBits.StopBit1_0;
                        
                    case 0x01:
                        return BusStopBits.StopBit1_5;
                        
                    case 0x02:
                        return BusStopBits.StopBit2_0;
                        
                    default:
                        break;
                }
            }
            else if (T.Equals(typeof(Int32)))
            {
                // Raw integer columns are returned as read, with no range check.
                Int32 v;
                switch (Addr)
                {
                    case 3:
                        v = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.5.{0}", Idx), 1);
                        return v;
                        
                    case 6:
                        v = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.6.{0}", Idx), 1);
                        return v;
                        
                    case 11:
                        v = (Int32)Con.SnmpGetIxneren(String.Format("1.7.1.2.1.11.{0}", Idx), 1);
                        return v;

                    default:
                        break;
                }
            }

            // Reached for an unsupported type, an unmapped code or an unmatched Addr.
            return null;
        }

        protected override void WriteObject(object o)
        {
            // Each enum branch starts q at 0, so an enum value missing from its switch is sent as
            // 0.
            if (T.Equals(typeof(BusModeLan232MiniV26)))
            {
                Int32 q =0;
                // The cast to the enum throws InvalidCastException if o is a boxed value of
                // another type.
                switch((BusModeLan232MiniV26)o)
                {
                    case BusModeLan232MiniV26.Rs232:
                        q = 0x02;
                        break;
                        
                    case BusModeLan232MiniV26.Peridect232:
                        q = 0x07;
                        break;
                }
                // Writes the same OID the read path uses, so a read after this write sees the new
                // code.
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), q);
            }
            else if (T.Equals(typeof(BusModeLan485MiniV29)))
            {
                Int32 q = 0;
                // Codes here must stay equal to the ReadObject table for this type, or a written
                // value will read back differently.
                switch ((BusModeLan485MiniV29)o)
                {
                    case BusModeLan485MiniV29.Rs485:
                        q = 0x00;
                        break;
                    case BusModeLan485MiniV29.Galaxy:
                        q = 0x03;
                        break;

                    case BusModeLan485MiniV29.Dominus:
                        q = 0x04;
                        break;

                    case BusModeLan485MiniV29.Peridect:
                        q = 0x05;
                        break;
                        
                    case BusModeLan485MiniV29.Cias:
                        q = 0x08;
                        break;
                        
                    case BusModeLan485MiniV29.Adpro:
                        q = 0x0A;
                        break;
                        
                    case BusModeLan485MiniV29.Expc:
                        q = 0x40;
                        break;
                }
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), q);
            }
            else if (T.Equals(typeof(BusModeSwitchEV50)))
            {
                Int32 q = 0;
                switch ((BusModeSwitchEV50)o)
                {
                    case BusModeSwitchEV50.Rs485:
                        q = 0x00;
                        break;

                    case BusModeSwitchEV50.Galaxy:
                        q = 0x03;
                        break;

                    case BusModeSwitchEV50.Dominus:
                        q = 0x04;
                        break;

                    case BusModeSwitchEV50.Peridect:
                        q = 0x05;
                        break;

                    case BusModeSwitchEV50.Cias:
                        q = 0x08;
                        break;

                    case BusModeSwitchEV50.Expc:
                        q = 0x40;
                        break;
                    
                    case BusModeSwitchEV50.Selrovo:
                        q = 0x50;
                        break;
                }
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), q);
            }
            else if (T.Equals(typeof(BusModeSwitchRseV50)))
            {
                // Nine modes map to the same column 3; Rs485 at 0 shares its code with the q
                // default.
                Int32 q = 0;
                switch ((BusModeSwitchRseV50)o)
                {
                    case BusModeSwitchRseV50.Rs485:
                        q = 0x00;
                        break;

                    case BusModeSwitchRseV50.Rs232:
                        q = 0x02;
                        break;

                    case BusModeSwitchRseV50.Galaxy:
                        q = 0x03;
                        break;

                    case BusModeSwitchRseV50.Dominus:
                        q = 0x04;
                        break;

                    case BusModeSwitchRseV50.Peridect485:
                        q = 0x05;
                        break;

                    case BusModeSwitchRseV50.Peridect232:
                        q = 0x07;
                        break;

                    case BusModeSwitchRseV50.Cias:
                        q = 0x08;
                        break;

                    case BusModeSwitchRseV50.Expc:
                        q = 0x40;
                        break;
                    
                    case BusModeSwitchRseV50.Selrovo:
                        q = 0x50;
                        break;
                }
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.3.{0}", Idx), q);
            }

            else if (T.Equals(typeof(BusSpeed57k6)))
            {
                Int32 q = 0;
                // Inverse of the speed read table; Baud57600 writes 6.
                switch ((BusSpeed57k6)o)
                {
                    case BusSpeed57k6.Baud1200:
                        q = 0x00;
                        break;

                    case BusSpeed57k6.Baud2400:
                        q = 0x01;
                        break;

                    case BusSpeed57k6.Baud4800:
                        q = 0x02;
                        break;

                    case BusSpeed57k6.Baud9600:
                        q = 0x03;
                        break;

                    case BusSpeed57k6.Baud19200:
                        q = 0x04;
                        break;

                    case BusSpeed57k6.Baud38400:
                        q = 0x05;
                        break;

                    case BusSpeed57k6.Baud57600:
                        q = 0x06;
                        break;
                }
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.4.{0}", Idx), q);

            }
            else if (T.Equals(typeof(Int32)))
            {
                Int32 v;
                switch (Addr)
                {
                    case 3:
                        // The cast throws InvalidCastException if o is not a boxed Int32.
                        v = (Int32)o;
                        Con.SnmpSetIxneren(String.Format("1.7.1.2.1.5.{0}", Idx), v);
                        break;
                        
                    case 6:
                        v = (Int32)o;
                        Con.SnmpSetIxneren(String.Format("1.7.1.2.1.6.{0}", Idx), v);
                        break;
                        
                    case 11:
                        v = (Int32)o;
                        Con.SnmpSetIxneren(String.Format("1.7.1.2.1.11.{0}", Idx), v);
                        break;

                    default:
                        // An unmatched Addr returns without any SNMP call.
                        return;
                }
            }
            else if (T.Equals(typeof(BusParity)))
            {
                Int32 q = 0;
                switch ((BusParity)o)
                {
                    case BusParity.None:
                        // Mirrors the read table, so None writes 4, not 0.
                        q = 0x04;
                        break;

                    case BusParity.Even:
                        q = 0x00;
                        break;

                    case BusParity.Odd:
                        q = 0x01;
                        break;

                    case BusParity.Mark:
                        q = 0x03;
                        break;

                    case BusParity.Space:
                        q = 0x02;
                        break;
                }
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.9.{0}", Idx), q);
            }
            else if (T.Equals(typeof(BusStopBits)))
            {
                Int32 q = 0;
                // Inverse of the stop-bit read table; Addr plays no part in any enum branch.
                switch ((BusStopBits)o)
                {
                    case BusStopBits.StopBit1_0:
                        q = 0x00;
                        break;

                    case BusStopBits.StopBit1_5:
                        q = 0x01;
                        break;

                    case BusStopBits.StopBit2_0:
                        q = 0x02;
                        break;
                }
                Con.SnmpSetIxneren(String.Format("1.7.1.2.1.10.{0}", Idx), q);
            } 
        }
    }
}
