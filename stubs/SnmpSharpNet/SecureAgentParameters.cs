// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>
    /// User-based Security Model parameters of a version 3 request: the engine found by UdpTarget.Discovery,
    /// the user, and its localized keys (RFC 3414: MD5/SHA1 with HMAC-96; privacy by PrivacyProtocol).
    /// </summary>
    public class SecureAgentParameters : IAgentParameters
    {
        private byte[] _engineId = new byte[0];
        private int _engineBoots;
        private int _engineTime;
        private DateTime _engineTimeStamp = DateTime.Now;
        private string _securityName = "";
        private AuthenticationDigests _authentication = AuthenticationDigests.None;
        private string _authenticationSecret = "";
        private PrivacyProtocols _privacy = PrivacyProtocols.None;
        private string _privacySecret = "";
        private byte[] _authKey;
        private byte[] _privKey;
        private IPrivacyProtocol _privProtocol;

        public SecureAgentParameters()
        {
        }

        public SnmpVersion Version { get { return SnmpVersion.Ver3; } }

        public OctetString EngineId { get { return new OctetString(_engineId); } }

        public int EngineBoots { get { return _engineBoots; } }

        /// <summary>
        /// Engine time of the agent now, counted on from the last time it was learned.
        /// </summary>
        public int EngineTime { get { return _engineTime + (int)(DateTime.Now - _engineTimeStamp).TotalSeconds; } }

        internal byte[] AuthKey { get { return _authKey; } }

        internal byte[] PrivKey { get { return _privKey; } }

        internal IPrivacyProtocol Privacy { get { return _privProtocol; } }

        public void authPriv(string userName, AuthenticationDigests authDigest, string authSecret, PrivacyProtocols privProtocol, string privSecret)
        {
            _securityName = userName;
            _authentication = authDigest;
            _authenticationSecret = authSecret;
            _privacy = privProtocol;
            _privacySecret = privSecret;
        }

        /// <summary>
        /// Localizes the user's passwords to the discovered engine.
        /// </summary>
        public void BuildCachedSecurityKeys()
        {
            _authKey = null;
            _privKey = null;
            if (_authentication == AuthenticationDigests.None)
                return;
            _authKey = LocalizeKey(_authenticationSecret);
            if (_privacy == PrivacyProtocols.None)
                return;
            _privProtocol = PrivacyProtocol.GetInstance(_privacy);
            if (_privProtocol == null)
                throw new SnmpPrivacyException("Privacy protocol " + _privacy + " is not supported");
            using (HashAlgorithm h = NewHash())
                _privKey = _privProtocol.ExtendShortKey(LocalizeKey(_privacySecret), h);
        }

        public bool Valid()
        {
            return _engineId.Length > 0 && (_authentication == AuthenticationDigests.None || _authKey != null);
        }

        public void InitializePacket(SnmpPacket packet)
        {
            SnmpV3Packet p = (SnmpV3Packet)packet;
            p.EngineId = _engineId;
            p.EngineBoots = _engineBoots;
            p.EngineTime = EngineTime;
            p.UserName = Encoding.UTF8.GetBytes(_securityName);
            p.ContextEngineId = _engineId;
            p.Usm = this;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        internal void SetEngine(byte[] engineId, int boots, int time)
        {
            _engineId = engineId;
            _engineBoots = boots;
            _engineTime = time;
            _engineTimeStamp = DateTime.Now;
        }

        private HashAlgorithm NewHash()
        {
            return _authentication == AuthenticationDigests.MD5 ? (HashAlgorithm)MD5.Create() : SHA1.Create();
        }

        /// <summary>
        /// Password to key (1 MB of repeated password hashed), then localized: H(Ku | engineID | Ku). RFC 3414 A.2.
        /// </summary>
        private byte[] LocalizeKey(string secret)
        {
            byte[] pw = Encoding.UTF8.GetBytes(secret ?? "");
            if (pw.Length == 0)
                throw new SnmpAuthenticationException("Empty password");
            byte[] ku;
            using (HashAlgorithm h = NewHash())
            {
                byte[] block = new byte[64];
                int idx = 0;
                for (int count = 0; count < 1048576; count += 64)
                {
                    for (int i = 0; i < 64; i++)
                        block[i] = pw[idx++ % pw.Length];
                    h.TransformBlock(block, 0, 64, null, 0);
                }
                h.TransformFinalBlock(block, 0, 0);
                ku = h.Hash;
            }
            byte[] buf = new byte[ku.Length * 2 + _engineId.Length];
            ku.CopyTo(buf, 0);
            _engineId.CopyTo(buf, ku.Length);
            ku.CopyTo(buf, ku.Length + _engineId.Length);
            using (HashAlgorithm h = NewHash())
                return h.ComputeHash(buf);
        }

        /// <summary>
        /// HMAC of a whole message whose authentication parameters are zero; the first 12 bytes go into the message.
        /// </summary>
        internal byte[] Sign(byte[] msg)
        {
            using (HMAC h = _authentication == AuthenticationDigests.MD5 ? (HMAC)new HMACMD5(_authKey) : new HMACSHA1(_authKey))
                return h.ComputeHash(msg);
        }
    }
}
