/*
 * Reads and writes one of three settings through SNMP get and set calls on the connection,
 * selected by DataOffset. Offset 1 treats the value as a bit set and touches only bit DataBit.
 * Offsets 2 and 3 map a boolean to the values 1 and 2.
 */
namespace Rensatix.Devices
{
    public class PgmSelrovo : PgmProtocol
    {
        protected int DataOffset = 0;
        protected int DataBit = 0;

        /// <summary>
        /// Without a bit number, bit 0 is used.
        /// </summary>
        public PgmSelrovo(int d) : this(d, 0)
        {
        }

        public PgmSelrovo(int d, int b)
        {
            DataOffset = d;
            DataBit = b;
        }
        protected override object ReadObject()
        {
            int o;

            switch (DataOffset)
            {
                case 1:
                    o = (int)Con.SnmpGetIxneren("10.1.0", 1);
                    // True when bit DataBit is set. For example, value 5 with DataBit 2 gives
                    // true.
                    return ((o & (1 << DataBit)) != 0);
                case 2:
                    o = (int)Con.SnmpGetIxneren("10.2.0", 1);
                    // Only the value 1 reads as true. Any other value, including the 2 that the
                    // write below uses, reads as false.
                    return (o == 1);
                case 3:
                    o = (int)Con.SnmpGetIxneren("10.3.0", 1);
                    return (o == 1);
            }
            return null;
        }
        protected override void WriteObject(object o)
        {
            int temp;
            bool b;
            int c;

            switch (DataOffset)
            {
                case 1:
                    // Read-modify-write, so the other bits are kept. For example, temp 5, DataBit
                    // 0 and false give 4.
                    temp = (int)Con.SnmpGetIxneren("10.1.0", 1);
                    b = (bool)o;
                    if (b)
                        c = temp | (1 << DataBit);
                    else
                        c = temp & ~(1 << DataBit);

                    Con.SnmpSetIxneren("10.1.0", c);
                    break;
                case 2:
                    b = (bool)o;
                    // False is written as 2, not 0.
                    c = b ? 1 : 2;

                    Con.SnmpSetIxneren("10.2.0", c);
                    break;
                case 3:
                    b = (bool)o;
                    c = b ? 1 : 2;

                    Con.SnmpSetIxneren("10.3.0", c);
                    break;
            }
        }
    }
}
