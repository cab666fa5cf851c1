using System.Linq;
using System.Text;
using SnmpSharpNet;
using Xunit;

namespace Rensatix.Tests
{
    public class SnmpPrivacyTests
    {
        static readonly byte[] EngineId = { 0x80, 0x00, 0x1f, 0x88, 0x04, 0x72, 0x78, 0x01 };

        static SecureAgentParameters User(AuthenticationDigests auth, PrivacyProtocols priv, byte[] engineId, int boots, int time)
        {
            var p = new SecureAgentParameters();
            p.authPriv("admin", auth, "maplesyrup", priv, "privsecret");
            p.SetEngine(engineId, boots, time);
            p.BuildCachedSecurityKeys();
            return p;
        }

        [Theory]
        [InlineData(PrivacyProtocols.DES)]
        [InlineData(PrivacyProtocols.AES128)]
        [InlineData(PrivacyProtocols.AES192)]
        [InlineData(PrivacyProtocols.AES256)]
        [InlineData(PrivacyProtocols.TripleDES)]
        public void EachPrivacyProtocolDecryptsWithTheEngineValuesOfTheMessage(PrivacyProtocols priv)
        {
            const string text = "Ixneren switch at the north gate";
            var sent = new SnmpV3Packet();
            User(AuthenticationDigests.SHA1, priv, EngineId, 7, 123456).InitializePacket(sent);
            sent.Pdu = new Pdu(PduType.Set);
            sent.Pdu.VbList.Add(new Oid("1.3.6.1.2.1.1.6.0"), new OctetString(text));
            byte[] msg = sent.Encode();

            // the receiver's own idea of boots and time differs: the message's values decrypt it
            var received = new SnmpV3Packet { Usm = User(AuthenticationDigests.SHA1, priv, EngineId, 1, 5) };
            received.Decode(msg);

            Assert.Equal(text, received.Pdu.VbList[0].Value.ToString());
            Assert.Equal(8, received.PrivParams.Length);
            Assert.DoesNotContain("north gate", Encoding.UTF8.GetString(msg));
        }

        // RFC 3414 A.3.1/A.3.2: "maplesyrup" localized to engine 00..02; DES takes all 16 bytes of the MD5 key,
        // AES-128 the first 16 of the SHA1 key (RFC 3826 3.1.2.1)
        [Theory]
        [InlineData(AuthenticationDigests.MD5, PrivacyProtocols.DES, "526f5eed9fcce26f8964c2930787d82b")]
        [InlineData(AuthenticationDigests.SHA1, PrivacyProtocols.AES128, "6695febc9288e36282235fc7151f1284")]
        public void PrivacyKeyIsTheLocalizedKeyOfRfc3414(AuthenticationDigests auth, PrivacyProtocols priv, string key)
        {
            var p = new SecureAgentParameters();
            p.authPriv("admin", auth, "maplesyrup", priv, "maplesyrup");
            p.SetEngine(new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 2 }, 0, 0);
            p.BuildCachedSecurityKeys();

            Assert.Equal(key, string.Concat(p.PrivKey.Select(b => b.ToString("x2"))));
        }
    }
}
