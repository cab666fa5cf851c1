// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// Variable binding: an oid with its value (Null in a GET or GETNEXT request).
    /// </summary>
    public class Vb
    {
        private Oid _oid;
        private AsnType _value;

        public Vb(string oid) : this(new Oid(oid))
        {
        }

        public Vb(Oid oid) : this(oid, new Null())
        {
        }

        public Vb(Oid oid, AsnType value)
        {
            _oid = new Oid(oid);
            _value = value ?? new Null();
        }

        public Oid Oid { get { return _oid; } set { _oid = value; } }

        public AsnType Value { get { return _value; } set { _value = value; } }

        public object Clone()
        {
            return new Vb(_oid, (AsnType)_value.Clone());
        }

        public override string ToString()
        {
            return _oid + ": " + _value;
        }

        internal byte[] Encode()
        {
            return AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, _oid.Encode(), _value.Encode());
        }

        internal static Vb Decode(byte[] buf, ref int pos)
        {
            int end = AsnType.ReadHeader(buf, ref pos, SnmpConstants.SMI_SEQUENCE) + pos;
            Oid oid = AsnType.Read(buf, ref pos) as Oid;
            if (oid == null)
                throw new SnmpDecodingException("Variable binding without an oid");
            Vb vb = new Vb(oid, AsnType.Read(buf, ref pos));
            pos = end;
            return vb;
        }
    }
}
