// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// An SNMP message carrying one PDU; UdpTarget.Request returns its SnmpV2Packet or SnmpV3Packet.
    /// </summary>
    public abstract class SnmpPacket
    {
        private Pdu _pdu = new Pdu();

        public Pdu Pdu { get { return _pdu; } set { _pdu = value; } }

        /// <summary>
        /// Id that pairs a response with its request.
        /// </summary>
        internal virtual int MatchId { get { return _pdu.RequestId; } }

        internal abstract byte[] Encode();

        internal abstract void Decode(byte[] buf);
    }
}
