// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    public class Integer32 : AsnType
    {
        private int _value;

        public Integer32()
        {
            _asnType = SnmpConstants.SMI_INTEGER;
        }

        public Integer32(int value) : this()
        {
            _value = value;
        }

        public int Value { get { return _value; } set { _value = value; } }

        public override object Clone()
        {
            return new Integer32(_value);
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
            _value = (int)DecodeInt(data);
        }
    }
}
