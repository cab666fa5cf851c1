/*
 * Holds an eight-byte row that is parsed from and printed as eight colon-separated hex pairs. Rows
 * are compared byte by byte and cloned into a fresh array.
 */
using System;
using System.Text;
using System.Globalization;
using System.Management;

namespace Rensatix.Devices
{
    public class SelrovoActionRow : ICloneable
    {
        public SelrovoActionRow()
        {
            RowBytes = new byte[8];
        }

        /// <summary>
        /// mac must have at least eight bytes; they are copied, so later changes to mac do not
        /// affect the row.
        /// </summary>
        public SelrovoActionRow(byte[] mac)
            : this()
        {
            for (int i = 0; i < RowBytes.Length; i++)
            {
                RowBytes[i] = mac[i];
            }
        }
        private byte[] _rowBytes;
        public byte[] RowBytes
        {
            get { return _rowBytes; }
            protected set { _rowBytes = value; }
        }

        public object Clone()
        {
            // The copy constructor gives the clone its own array.
            return new SelrovoActionRow(RowBytes);
        }

        public static SelrovoActionRow Parse(string s)
        {
            SelrovoActionRow result = new SelrovoActionRow();
            // parse the string
            string[] split;
            // Fewer than eight parts throw, and parts past the eighth are ignored although
            // IsValidString rejects them, so check with IsValidString first.
            split = s.Split(':');

            for (int i = 0; i < 8; i++)
            {
                result.RowBytes[i] = Byte.Parse(split[i], NumberStyles.HexNumber);
            }
            return result;
        }

        [System.Diagnostics.DebuggerStepThrough]
        public static bool IsValidString(string s)
        {
            string[] split;
            split = s.Split(':');
            // Each part must parse as a hex byte, e.g. "0A" or "ff"; "100" overflows a byte and
            // fails.
            if (split.Length != 8) return false;
            for (int i = 0; i < 8; i++)
            {
                try
                {
                    Byte c = Byte.Parse(split[i], NumberStyles.HexNumber);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            StringBuilder x = new StringBuilder();
            for (int i = 0; i < RowBytes.Length; i++)
            {
                if (i > 0) x.Append(":");
                // Bytes print as two uppercase hex digits, e.g. 10 becomes "0A".
                x.AppendFormat("{0:X2}", RowBytes[i]);
            }
            return x.ToString();
        }

        public override bool Equals(object obj)
        {
            // A null or non-row argument returns false; rows with the same eight bytes are equal.
            if (obj is SelrovoActionRow)
            {
                SelrovoActionRow m = (SelrovoActionRow)obj;
                for (int i = 0; i < 8; i++)
                {
                    if (m.RowBytes[i] != this.RowBytes[i]) return false;
                }
                return true;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
