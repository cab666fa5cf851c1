// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// AES-192 privacy, key length 24 bytes.
    /// </summary>
    public class PrivacyAES192 : PrivacyAES
    {
        public PrivacyAES192()
            : base(24)
        {
        }
    }
}
