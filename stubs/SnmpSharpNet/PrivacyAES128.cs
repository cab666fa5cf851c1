// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
namespace SnmpSharpNet
{
    /// <summary>
    /// AES-128 privacy, key length 16 bytes.
    /// </summary>
    public class PrivacyAES128 : PrivacyAES
    {
        public PrivacyAES128()
            : base(16)
        {
        }
    }
}
