// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;

namespace SnmpSharpNet
{
    /// <summary>
    /// Version 3 message with the User-based Security Model (RFC 3412, RFC 3414); Pdu is the PDU of the scoped PDU.
    /// </summary>
    public class SnmpV3Packet : SnmpPacket
    {
        private const int MaxMessageSize = 65507;

        internal int MsgId;
        internal byte MsgFlags;
        internal byte[] EngineId = new byte[0];
        internal int EngineBoots;
        internal int EngineTime;
        internal byte[] UserName = new byte[0];
        internal byte[] PrivParams = new byte[0];
        internal byte[] ContextEngineId = new byte[0];
        internal byte[] ContextName = new byte[0];
        // keys of the user; null sends and accepts noAuthNoPriv only (engine discovery)
        internal SecureAgentParameters Usm;

        internal override int MatchId { get { return MsgId; } }

        internal override byte[] Encode()
        {
            bool auth = Usm != null && Usm.AuthKey != null;
            bool priv = auth && Usm.PrivKey != null;
            MsgId = Pdu.RequestId;
            MsgFlags = (byte)((auth ? 1 : 0) | (priv ? 2 : 0) | 4); // requests are reportable
            byte[] data = AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, AsnType.Str(ContextEngineId), AsnType.Str(ContextName), Pdu.Encode());
            PrivParams = new byte[0];
            if (priv)
            {
                data = AsnType.Str(Usm.Privacy.Encrypt(data, Usm.PrivKey, EngineBoots, EngineTime, out PrivParams));
            }
            byte[] security = AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, AsnType.Str(EngineId), AsnType.Int(EngineBoots), AsnType.Int(EngineTime),
                AsnType.Str(UserName), AsnType.Str(new byte[auth ? 12 : 0]), AsnType.Str(PrivParams));
            byte[] msg = AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, AsnType.Int(3),
                AsnType.Tlv(SnmpConstants.SMI_SEQUENCE, AsnType.Int(MsgId), AsnType.Int(MaxMessageSize), AsnType.Str(new byte[] { MsgFlags }), AsnType.Int(3)),
                AsnType.Str(security), data);
            if (auth)
                Array.Copy(Usm.Sign(msg), 0, msg, AuthParamsOffset(msg), 12);
            return msg;
        }

        internal override void Decode(byte[] buf)
        {
            int pos = 0;
            AsnType.ReadHeader(buf, ref pos, SnmpConstants.SMI_SEQUENCE);
            if (AsnType.ReadInt(buf, ref pos) != 3)
                throw new SnmpInvalidVersionException("Not a version 3 message");
            AsnType.ReadHeader(buf, ref pos, SnmpConstants.SMI_SEQUENCE);
            MsgId = AsnType.ReadInt(buf, ref pos);
            AsnType.ReadInt(buf, ref pos);
            byte[] flags = AsnType.ReadContent(buf, ref pos, SnmpConstants.SMI_STRING);
            MsgFlags = flags.Length > 0 ? flags[0] : (byte)0;
            if (AsnType.ReadInt(buf, ref pos) != 3)
                throw new SnmpDecodingException("Not a User-based Security Model message");

            byte[] security = AsnType.ReadContent(buf, ref pos, SnmpConstants.SMI_STRING);
            int sp = 0;
            AsnType.ReadHeader(security, ref sp, SnmpConstants.SMI_SEQUENCE);
            EngineId = AsnType.ReadContent(security, ref sp, SnmpConstants.SMI_STRING);
            EngineBoots = AsnType.ReadInt(security, ref sp);
            EngineTime = AsnType.ReadInt(security, ref sp);
            UserName = AsnType.ReadContent(security, ref sp, SnmpConstants.SMI_STRING);
            byte[] authParams = AsnType.ReadContent(security, ref sp, SnmpConstants.SMI_STRING);
            PrivParams = AsnType.ReadContent(security, ref sp, SnmpConstants.SMI_STRING);

            if ((MsgFlags & 1) != 0)
            {
                if (Usm == null || Usm.AuthKey == null || authParams.Length != 12)
                    throw new SnmpAuthenticationException("Authenticated message without the user's keys");
                byte[] copy = (byte[])buf.Clone();
                Array.Clear(copy, AuthParamsOffset(copy), 12);
                byte[] mac = Usm.Sign(copy);
                for (int i = 0; i < 12; i++)
                    if (mac[i] != authParams[i])
                        throw new SnmpAuthenticationException("Wrong message digest");
            }
            if ((MsgFlags & 2) != 0)
            {
                if (Usm == null || Usm.PrivKey == null)
                    throw new SnmpPrivacyException("Encrypted message without the user's privacy key");
                buf = Usm.Privacy.Decrypt(AsnType.ReadContent(buf, ref pos, SnmpConstants.SMI_STRING), Usm.PrivKey, EngineBoots, EngineTime, PrivParams);
                pos = 0;
            }
            AsnType.ReadHeader(buf, ref pos, SnmpConstants.SMI_SEQUENCE);
            ContextEngineId = AsnType.ReadContent(buf, ref pos, SnmpConstants.SMI_STRING);
            ContextName = AsnType.ReadContent(buf, ref pos, SnmpConstants.SMI_STRING);
            Pdu = Pdu.Decode(buf, ref pos);
        }

        /// <summary>
        /// Position of the contents of msgAuthenticationParameters in a whole message.
        /// </summary>
        private static int AuthParamsOffset(byte[] msg)
        {
            int pos = 0;
            AsnType.ReadHeader(msg, ref pos, SnmpConstants.SMI_SEQUENCE);
            AsnType.Skip(msg, ref pos);
            AsnType.Skip(msg, ref pos);
            AsnType.ReadHeader(msg, ref pos, SnmpConstants.SMI_STRING);
            AsnType.ReadHeader(msg, ref pos, SnmpConstants.SMI_SEQUENCE);
            for (int i = 0; i < 4; i++)
                AsnType.Skip(msg, ref pos);
            AsnType.ReadHeader(msg, ref pos, SnmpConstants.SMI_STRING);
            return pos;
        }
    }
}
