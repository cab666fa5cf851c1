// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Text;

namespace SnmpSharpNet
{
    public class OctetString : AsnType
    {
        protected byte[] _data;

        public OctetString()
        {
            _asnType = SnmpConstants.SMI_STRING;
            _data = new byte[0];
        }

        public OctetString(string value) : this(Encoding.UTF8.GetBytes(value ?? ""))
        {
        }

        public OctetString(byte[] data) : this()
        {
            _data = (byte[])data.Clone();
        }

        public OctetString(OctetString second) : this(second._data)
        {
        }

        public int Length { get { return _data.Length; } }

        public byte[] ToArray()
        {
            return (byte[])_data.Clone();
        }

        public override object Clone()
        {
            OctetString s = new OctetString(_data);
            s._asnType = _asnType;
            return s;
        }

        /// <summary>
        /// This stub always decodes the bytes as UTF-8, whereas SnmpSharpNet's OctetString returns
        /// a hex string when the data holds non-printable bytes.
        /// </summary>
        public override string ToString()
        {
            return Encoding.UTF8.GetString(_data);
        }

        internal override byte[] EncodeContent()
        {
            return _data;
        }

        internal override void DecodeContent(byte[] data)
        {
            _data = data;
        }
    }
}
