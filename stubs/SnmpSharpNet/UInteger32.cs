// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// Unsigned 32 bit value; also holds the Counter32, Gauge32 and TimeTicks values of a response (Type tells which).
    /// </summary>
    public class UInteger32 : AsnType
    {
        private uint _value;

        public UInteger32()
        {
            _asnType = SnmpConstants.SMI_UNSIGNED32;
        }

        public UInteger32(UInteger32 second) : this()
        {
            _value = second._value;
        }

        public uint Value { get { return _value; } set { _value = value; } }

        public override object Clone()
        {
            UInteger32 u = new UInteger32(this);
            u._asnType = _asnType;
            return u;
        }

        public override string ToString()
        {
            return _value.ToString();
        }

        internal override byte[] EncodeContent()
        {
            return EncodeInt(_value);
        }

        internal override void DecodeContent(byte[] data)
        {
            _value = (uint)DecodeInt(data);
        }
    }
}
