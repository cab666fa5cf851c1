// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Collections.Generic;

namespace SnmpSharpNet
{
    /// <summary>
    /// Base of the SMI values; holds the BER tag and the BER (definite length) coding shared by all values and packets.
    /// </summary>
    public abstract class AsnType : ICloneable
    {
        protected byte _asnType;

        public byte Type { get { return _asnType; } }

        public abstract object Clone();

        internal abstract byte[] EncodeContent();

        internal abstract void DecodeContent(byte[] data);

        internal byte[] Encode()
        {
            return Tlv(_asnType, EncodeContent());
        }

        internal static byte[] Tlv(byte tag, params byte[][] parts)
        {
            int n = 0;
            foreach (byte[] p in parts)
                n += p.Length;
            List<byte> b = new List<byte>(n + 6);
            b.Add(tag);
            if (n < 0x80)
                b.Add((byte)n);
            else
            {
                int cnt = n > 0xFFFFFF ? 4 : n > 0xFFFF ? 3 : n > 0xFF ? 2 : 1;
                b.Add((byte)(0x80 | cnt));
                for (int i = cnt - 1; i >= 0; i--)
                    b.Add((byte)(n >> (8 * i)));
            }
            foreach (byte[] p in parts)
                b.AddRange(p);
            return b.ToArray();
        }

        internal static int ReadHeader(byte[] buf, ref int pos, out byte tag)
        {
            if (pos + 2 > buf.Length)
                throw new SnmpDecodingException("Buffer too short");
            tag = buf[pos++];
            int len = buf[pos++];
            if ((len & 0x80) != 0)
            {
                int cnt = len & 0x7F;
                if (cnt > 4 || pos + cnt > buf.Length)
                    throw new SnmpDecodingException("Invalid length");
                len = 0;
                while (cnt-- > 0)
                    len = (len << 8) | buf[pos++];
            }
            if (len < 0 || pos + len > buf.Length)
                throw new SnmpDecodingException("Length beyond the end of the buffer");
            return len;
        }

        internal static int ReadHeader(byte[] buf, ref int pos, byte expected)
        {
            byte tag;
            int len = ReadHeader(buf, ref pos, out tag);
            if (tag != expected)
                throw new SnmpDecodingException(string.Format("Expected type 0x{0:X2}, found 0x{1:X2}", expected, tag));
            return len;
        }

        internal static byte[] ReadContent(byte[] buf, ref int pos, byte expected)
        {
            int len = ReadHeader(buf, ref pos, expected);
            byte[] c = new byte[len];
            Array.Copy(buf, pos, c, 0, len);
            pos += len;
            return c;
        }

        internal static void Skip(byte[] buf, ref int pos)
        {
            byte tag;
            int len = ReadHeader(buf, ref pos, out tag);
            pos += len;
        }

        internal static byte[] EncodeInt(long v)
        {
            byte[] b = new byte[8];
            for (int i = 0; i < 8; i++)
                b[i] = (byte)(v >> (56 - 8 * i));
            int s = 0;
            while (s < 7 && ((b[s] == 0x00 && (b[s + 1] & 0x80) == 0) || (b[s] == 0xFF && (b[s + 1] & 0x80) != 0)))
                s++;
            byte[] r = new byte[8 - s];
            Array.Copy(b, s, r, 0, r.Length);
            return r;
        }

        internal static long DecodeInt(byte[] c)
        {
            if (c.Length == 0 || c.Length > 8)
                throw new SnmpDecodingException("Invalid integer length");
            long v = (c[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in c)
                v = (v << 8) | b;
            return v;
        }

        internal static byte[] Int(long v)
        {
            return Tlv(SnmpConstants.SMI_INTEGER, EncodeInt(v));
        }

        internal static int ReadInt(byte[] buf, ref int pos)
        {
            return (int)DecodeInt(ReadContent(buf, ref pos, SnmpConstants.SMI_INTEGER));
        }

        internal static byte[] Str(byte[] v)
        {
            return Tlv(SnmpConstants.SMI_STRING, v);
        }

        /// <summary>
        /// Reads one value at pos and gives the SMI class for its tag.
        /// </summary>
        internal static AsnType Read(byte[] buf, ref int pos)
        {
            byte tag;
            int len = ReadHeader(buf, ref pos, out tag);
            AsnType v;
            switch (tag)
            {
                case SnmpConstants.SMI_INTEGER: v = new Integer32(); break;
                case SnmpConstants.SMI_OBJECTID: v = new Oid(); break;
                case SnmpConstants.SMI_IPADDRESS: v = new IpAddress(); break;
                // In this stub, Counter32, Unsigned32 and TimeTicks values all come back as plain
                // UInteger32, and a Counter64 value, which has no case here, is read as
                // OctetString; SnmpSharpNet instead returns Counter32, Gauge32, TimeTicks and
                // Counter64 objects.
                case SnmpConstants.SMI_COUNTER32:
                case SnmpConstants.SMI_UNSIGNED32:
                case SnmpConstants.SMI_TIMETICKS: v = new UInteger32(); break;
                case SnmpConstants.SMI_PARTY_CLOCK: v = new V2PartyClock(); break;
                case SnmpConstants.SMI_OPAQUE: v = new Opaque(); break;
                case SnmpConstants.SMI_NULL:
                case SnmpConstants.SMI_NOSUCHOBJECT:
                case SnmpConstants.SMI_NOSUCHINSTANCE:
                case SnmpConstants.SMI_ENDOFMIBVIEW: v = new Null(); break;
                default: v = new OctetString(); break; // strings and anything else kept as raw bytes
            }
            v._asnType = tag;
            byte[] c = new byte[len];
            Array.Copy(buf, pos, c, 0, len);
            pos += len;
            v.DecodeContent(c);
            return v;
        }
    }
}
