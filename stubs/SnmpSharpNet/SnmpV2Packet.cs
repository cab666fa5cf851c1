// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// Community based message (RFC 1157, RFC 1901): used for version 1 and version 2c.
    /// </summary>
    public class SnmpV2Packet : SnmpPacket
    {
        private SnmpVersion _version = SnmpVersion.Ver2;
        private OctetString _community = new OctetString("public");

        public SnmpVersion Version { get { return _version; } set { _version = value; } }

        public OctetString Community { get { return _community; } set { _community = value; } }

        internal override byte[] Encode()
        {
            return AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, AsnType.Int((int)_version), _community.Encode(), Pdu.Encode());
        }

        internal override void Decode(byte[] buf)
        {
            int pos = 0;
            AsnType.ReadHeader(buf, ref pos, SnmpConstants.SMI_SEQUENCE);
            int version = AsnType.ReadInt(buf, ref pos);
            if (version != (int)SnmpVersion.Ver1 && version != (int)SnmpVersion.Ver2)
                throw new SnmpInvalidVersionException("Not a version 1 or 2c message");
            _version = (SnmpVersion)version;
            _community = new OctetString(AsnType.ReadContent(buf, ref pos, SnmpConstants.SMI_STRING));
            Pdu = Pdu.Decode(buf, ref pos);
        }
    }
}
