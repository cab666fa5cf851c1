// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// AES-256 privacy, key length 32 bytes.
    /// </summary>
    public class PrivacyAES256 : PrivacyAES
    {
        public PrivacyAES256()
            : base(32)
        {
        }
    }
}
