/*
 * Defines two row types that wrap eight bytes and convert them to and from colon-separated hex
 * text. Each copies bytes on construction and on clone, so a clone shares no array with its
 * source. Equality compares all eight bytes. SelrovoEventRow repeats RemapRow member for member
 * under another name.
 */
using System;
using System.Linq;
using System.Text;
namespace Rensatix.Devices
{
    public class RemapRow : ICloneable
    {
        private byte[] _rowBytes;

        /// <summary>
        /// Both constructors start from a fresh, zeroed eight-byte array.
        /// </summary>
        public RemapRow()
        {
            RowBytes = new byte[8];
        }

        /// <summary>
        /// Copies the first eight bytes of the argument; a shorter array throws
        /// IndexOutOfRangeException, and extra bytes are ignored.
        /// </summary>
        public RemapRow(byte[] mac)
            : this()
        {
            for (int i = 0; i < RowBytes.Length; i++)
            {
                RowBytes[i] = mac[i];
            }
        }

        public byte[] RowBytes
        {
            get { return _rowBytes; }
            protected set { _rowBytes = value; }
        }
        #region ICloneable Members

        /// <summary>
        /// Goes through the copying constructor, so the clone gets its own array.
        /// </summary>
        public object Clone()
        {
            return new RemapRow(RowBytes);
        }

        #endregion



        /// <summary>
        /// Each of the first eight colon-separated tokens is parsed as hex:
        /// "0A:1B:00:FF:01:02:03:04" gives 0x0A, 0x1B and so on. Fewer than eight tokens throws,
        /// extra tokens are ignored, and a non-hex token makes Byte.Parse throw.
        /// </summary>
        public static RemapRow Parse(string s)
        {
            RemapRow mac = new RemapRow();
            string[] tok = s.Split(':');
            for (int i = 0; i < 8; i++)
            {
                mac.RowBytes[i] = Byte.Parse(tok[i],
                        System.Globalization.NumberStyles.HexNumber);
            }

            return mac;
        }

        /// <summary>
        /// Checks only that there are exactly eight colon-separated parts, not that each is hex, so
        /// Parse can still throw on a string accepted here.
        /// </summary>
        public static bool IsValidString(string s)
        {
            String[] tok = s.Split(':');
            if (tok.Length != 8) return false;
            return true;
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits joined by colons, the same form Parse reads
        /// back.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffy = new StringBuilder();
            for (int i = 0; i < RowBytes.Length; i++)
            {
                if (i > 0)
                {
                    buffy.Append(":");
                }
                buffy.AppendFormat("{0:X2}", RowBytes[i]);
            }
            return buffy.ToString();
        }

        /// <summary>
        /// True only for another RemapRow whose eight bytes all match; an instance of a subclass
        /// also passes the is check.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is RemapRow)
            {
                RemapRow m = (RemapRow)obj;
                for (int i = 0; i < 8; i++)
                {
                    if (m.RowBytes[i] != RowBytes[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            else return false;
        }

        public override int GetHashCode()
        {

            return base.GetHashCode();
        }

    }


    public class SelrovoEventRow : ICloneable
    {
        private byte[] _rowBytes;

        /// <summary>
        /// Uses the same eight-byte layout and the same parsing, formatting and equality rules as
        /// RemapRow.
        /// </summary>
        public SelrovoEventRow()
        {
            RowBytes = new byte[8];
        }

        public SelrovoEventRow(byte[] mac)
            : this()
        {
            for (int i = 0; i < RowBytes.Length; i++)
            {
                RowBytes[i] = mac[i];
            }
        }

        public byte[] RowBytes
        {
            get { return _rowBytes; }
            protected set { _rowBytes = value; }
        }
        #region ICloneable Members

        public object Clone()
        {
            return new SelrovoEventRow(RowBytes);
        }

        #endregion

        public static SelrovoEventRow Parse(string s)
        {
            SelrovoEventRow mac = new SelrovoEventRow();
            string[] tok = s.Split(':');
            for (int i = 0; i < 8; i++)
            {
                mac.RowBytes[i] = Byte.Parse(tok[i],
                        System.Globalization.NumberStyles.HexNumber);
            }

            return mac;
        }

        public static bool IsValidString(string s)
        {
            String[] tok = s.Split(':');
            if (tok.Length != 8) return false;
            return true;
        }

        public override string ToString()
        {
            StringBuilder buffy = new StringBuilder();
            for (int i = 0; i < RowBytes.Length; i++)
            {
                if (i > 0)
                {
                    buffy.Append(":");
                }
                buffy.AppendFormat("{0:X2}", RowBytes[i]);
            }
            return buffy.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj is SelrovoEventRow)
            {
                SelrovoEventRow m = (SelrovoEventRow)obj;
                for (int i = 0; i < 8; i++)
                {
                    if (m.RowBytes[i] != RowBytes[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            else return false;
        }

        public override int GetHashCode()
        {

            return base.GetHashCode();
        }

    }

}
