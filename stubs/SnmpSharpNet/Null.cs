// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// NULL value of a request varbind; also the noSuchObject, noSuchInstance and endOfMibView of a response (Type tells which).
    /// </summary>
    public class Null : AsnType
    {
        public Null()
        {
            _asnType = SnmpConstants.SMI_NULL;
        }

        public override object Clone()
        {
            Null n = new Null();
            n._asnType = _asnType;
            return n;
        }

        public override string ToString()
        {
            return "Null";
        }

        internal override byte[] EncodeContent()
        {
            return new byte[0];
        }

        internal override void DecodeContent(byte[] data)
        {
        }
    }
}
