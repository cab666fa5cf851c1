// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System.Security.Cryptography;

namespace SnmpSharpNet
{
    /// <summary>
    /// 3DES-EDE in CBC mode (draft-reeder-snmpv3-usm-3desede): the first 24 bytes of the 32-byte key are the three
    /// DES keys, the last 8 the pre-IV; otherwise as DES.
    /// </summary>
    public class Privacy3DES : PrivacyDES
    {
        protected override int KeyBytes { get { return 32; } }

        protected override SymmetricAlgorithm NewCipher()
        {
            return TripleDES.Create();
        }
    }
}
