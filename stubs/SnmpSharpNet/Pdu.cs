// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// GET, GETNEXT, SET, Response or Report PDU (RFC 3416).
    /// </summary>
    public class Pdu
    {
        private PduType _type;
        private int _requestId;
        private int _errorStatus;
        private int _errorIndex;
        private VbCollection _vbs = new VbCollection();

        public Pdu() : this(PduType.Get)
        {
        }

        public Pdu(PduType type)
        {
            _type = type;
        }

        public PduType Type { get { return _type; } set { _type = value; } }

        public int RequestId { get { return _requestId; } set { _requestId = value; } }

        public int ErrorStatus { get { return _errorStatus; } set { _errorStatus = value; } }

        public int ErrorIndex { get { return _errorIndex; } set { _errorIndex = value; } }

        public VbCollection VbList { get { return _vbs; } }

        public void SetVbList(VbCollection list)
        {
            _vbs = new VbCollection(list);
        }

        internal byte[] Encode()
        {
            byte[][] vbs = new byte[_vbs.Count][];
            for (int i = 0; i < vbs.Length; i++)
                vbs[i] = _vbs[i].Encode();
            return AsnType.Tlv((byte)_type, AsnType.Int(_requestId), AsnType.Int(_errorStatus), AsnType.Int(_errorIndex),
                AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, vbs));
        }

        internal static Pdu Decode(byte[] buf, ref int pos)
        {
            byte tag;
            int end = AsnType.ReadHeader(buf, ref pos, out tag) + pos;
            Pdu pdu = new Pdu((PduType)tag);
            pdu._requestId = AsnType.ReadInt(buf, ref pos);
            pdu._errorStatus = AsnType.ReadInt(buf, ref pos);
            pdu._errorIndex = AsnType.ReadInt(buf, ref pos);
            int vbEnd = AsnType.ReadHeader(buf, ref pos, SnmpConstants.SMI_SEQUENCE) + pos;
            while (pos < vbEnd)
                pdu._vbs.Add(Vb.Decode(buf, ref pos));
            pos = end;
            return pdu;
        }
    }
}
