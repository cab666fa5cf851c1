// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// Version and community of a version 1 or 2c request.
    /// </summary>
    public class AgentParameters : IAgentParameters
    {
        private SnmpVersion _version;
        private OctetString _community;

        public AgentParameters(SnmpVersion version, OctetString community)
        {
            _version = version;
            _community = community;
        }

        public SnmpVersion Version { get { return _version; } }

        public OctetString Community { get { return _community; } }

        public bool Valid()
        {
            return _community != null && _version != SnmpVersion.Ver3;
        }

        public void InitializePacket(SnmpPacket packet)
        {
            SnmpV2Packet p = (SnmpV2Packet)packet;
            p.Version = _version;
            p.Community = new OctetString(_community);
        }

        public object Clone()
        {
            return new AgentParameters(_version, new OctetString(_community));
        }
    }
}
