/*
 * Reads and writes one Int32 on the device through Con.SnmpGetIxneren and Con.SnmpSetIxneren. The
 * string passed is 10.121.1.{DataOffset}.{Idx}, so DataOffset 3 with Idx 5 uses 10.121.1.3.5.
 */
using System;
using SnmpSharpNet;

using System.Management;

namespace Rensatix.Devices
{
    public class PgmSelrovoAction : PgmProtocol
    {
        protected int DataOffset;
        protected int Idx;

        /// <summary>
        /// d becomes DataOffset; only the values 1 to 4 are handled by ReadObject and WriteObject.
        /// </summary>
        public PgmSelrovoAction(int d, int idx)
        {
            Idx = idx;
            DataOffset = d;
        }

        override protected Object ReadObject()
        {
            switch (DataOffset)
            {
                case 1:
                    Int32 t0 = (Int32)Con.SnmpGetIxneren(string.Format("10.121.1.1.{0}", Idx), 1);
                    return t0;
                case 2:
                    Int32 t1 = (Int32)Con.SnmpGetIxneren(string.Format("10.121.1.2.{0}", Idx), 1);
                    return t1;
                case 3:
                    Int32 t2 = (Int32)Con.SnmpGetIxneren(string.Format("10.121.1.3.{0}", Idx), 1);
                    return t2;
                case 4:
                    Int32 t3 = (Int32)Con.SnmpGetIxneren(string.Format("10.121.1.4.{0}", Idx), 1);
                    return t3;
                // Any other DataOffset reads as null, and in WriteObject no value is written.
                default:
                    return null;
            }
        }

        override protected void WriteObject(Object o)
        {
            switch (DataOffset)
            {
                case 1:
                    {
                        // Unboxing throws InvalidCastException if o is not a boxed Int32, a boxed
                        // long for example, and NullReferenceException if o is null.
                        Int32 v = (Int32)o;
                        Con.SnmpSetIxneren(string.Format("10.121.1.1.{0}", Idx), v);
                        break;
                    }
                case 2:
                    {
                        Int32 v = (Int32)o;
                        Con.SnmpSetIxneren(string.Format("10.121.1.2.{0}", Idx), v);
                        break;
                    }
                case 3:
                    {
                        Int32 v = (Int32)o;
                        Con.SnmpSetIxneren(string.Format("10.121.1.3.{0}", Idx), v);
                        break;
                    }
                case 4:
                    {
                        Int32 v = (Int32)o;
                        Con.SnmpSetIxneren(string.Format("10.121.1.4.{0}", Idx), v);
                        break;
                    }
            }
        }
    }
}
