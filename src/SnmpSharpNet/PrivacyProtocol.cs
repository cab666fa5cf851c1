using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace SnmpSharpNet
{
    /// <summary>
    /// Supported privacy protocol types as an enumeration. This enumeration is used
    /// to create instance of a privacy protocol / algorithm.
    /// </summary>
    public enum PrivacyProtocols
    {
        /// <summary>No privacy provider.</summary>
        None,
        /// <summary>Standard DES privacy provider, key length 8 bytes (uses first 8 bytes of the privacy password).</summary>
        DES,
        /// <summary>
        /// Underlying values follow declaration order, from None = 0 to TripleDES = 5.
        /// </summary>
        AES128,
        AES192,
        AES256,
        TripleDES,
    }

    public sealed class PrivacyProtocol
    {
        /// <summary>Create a new instance of a privacy protocol object based on its enumeration.</summary>
        public static IPrivacyProtocol GetInstance(PrivacyProtocols privProtocol)
        {
            // Returns null for None and for any value not listed, such as an out-of-range cast, so
            // callers must check for null. Otherwise each call returns a new provider.
            if (privProtocol == PrivacyProtocols.None)
                return null;
            else if (privProtocol == PrivacyProtocols.DES)
                return new PrivacyDES();
            else if (privProtocol == PrivacyProtocols.AES128)
                return new PrivacyAES128();
            else if (privProtocol == PrivacyProtocols.AES192)
                return new PrivacyAES192();
            else if (privProtocol == PrivacyProtocols.AES256)
                return new PrivacyAES256();
            else if (privProtocol == PrivacyProtocols.TripleDES)
                return new Privacy3DES();
            else
                return null;
        }
        /// <summary>
        /// Private constructor: this class serves only as a static factory and is never
        /// instantiated.
        /// </summary>
        private PrivacyProtocol() { }
    }
}
