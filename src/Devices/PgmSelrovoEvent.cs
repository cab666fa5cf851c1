/*
 * Reads and writes one integer column, chosen by DataOffset 1 to 4, of row Idx under OID 10.111.1
 * through Con's SNMP calls. Offsets 255 and 254 instead return a new SelrovoEventRow or
 * SelrovoActionRow without contacting the device, and any other offset reads null. After each
 * write to columns 1 to 4, WriteObject reads the value at 10.1.0 and, only when it equals 1,
 * writes 1 to 10.100.0.
 */
#pragma warning disable 1591
namespace Rensatix.Devices
{
    using System;

    public class PgmSelrovoEvent : PgmProtocol
    {
        protected int DataOffset;
        protected int Idx;

        public PgmSelrovoEvent(int d, int idx)
        {
            Idx = idx;
            DataOffset = d;
        }

        protected override object ReadObject()
        {
            Int32 v;
            switch (DataOffset)
            {
                // No device access; each call builds a fresh object.
                case 255:
                    SelrovoEventRow Row = new SelrovoEventRow();
                    return Row;
                    
                case 254:
                    SelrovoActionRow ARow = new SelrovoActionRow();
                    return ARow;
                    
                case 1:
                    // Idx is the last OID component: offset 2 with Idx 5 reads 10.111.1.2.5.
                    v = (Int32)Con.SnmpGetIxneren(string.Format("10.111.1.1.{0}", Idx), 1);
                    return v;
                case 2:
                    v = (Int32)Con.SnmpGetIxneren(string.Format("10.111.1.2.{0}", Idx), 1);
                    return v;
                case 3:
                    v = (Int32)Con.SnmpGetIxneren(string.Format("10.111.1.3.{0}", Idx), 1);
                    return v;
                case 4:
                    v = (Int32)Con.SnmpGetIxneren(string.Format("10.111.1.4.{0}", Idx), 1);
                    return v;
                default:
                    break;
            }
            return null;
        }

        protected override void WriteObject(object o)
        {
            Int32 v;
            switch (DataOffset)
            {
                case 1:
                    v = (Int32)o;
                    Con.SnmpSetIxneren(string.Format("10.111.1.1.{0}", Idx), v);
                    break;
                case 2:
                    v = (Int32)o;
                    Con.SnmpSetIxneren(string.Format("10.111.1.2.{0}", Idx), v);
                    break;
                case 3:
                    v = (Int32)o;
                    Con.SnmpSetIxneren(string.Format("10.111.1.3.{0}", Idx), v);
                    break;
                case 4:
                    v = (Int32)o;
                    Con.SnmpSetIxneren(string.Format("10.111.1.4.{0}", Idx), v);
                    break;

                default:
                    // Other offsets, including 254 and 255, return here, before the 10.1.0 check,
                    // and send nothing.
                    return;
            }
            // Runs after every column write, costing one extra get and, when the value is 1, one
            // extra set.
            if ((Int32)Con.SnmpGetIxneren(string.Format("10.1.0", Idx), 1) == 1)
            {
                Con.SnmpSetIxneren(string.Format("10.100.0", Idx), 1);
            }
  
        }
    }
}
