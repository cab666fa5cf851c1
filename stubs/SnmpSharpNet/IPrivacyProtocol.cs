// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System.Security.Cryptography;

namespace SnmpSharpNet
{
    /// <summary>
    /// Privacy protocol of the User-based Security Model: encrypts and decrypts the scoped PDU of a version 3 message.
    /// </summary>
    public interface IPrivacyProtocol
    {
        /// <summary>
        /// The key of the protocol's length from a localized key: cut to it, or extended with the digest where it is shorter.
        /// </summary>
        byte[] ExtendShortKey(byte[] localizedKey, HashAlgorithm hash);

        /// <summary>
        /// Encrypts data with the engine boots and time of the message; privacyParameters gets the salt to send.
        /// </summary>
        byte[] Encrypt(byte[] data, byte[] key, int engineBoots, int engineTime, out byte[] privacyParameters);

        /// <summary>
        /// Decrypts data with the engine boots and time and the privacy parameters of the message.
        /// </summary>
        byte[] Decrypt(byte[] data, byte[] key, int engineBoots, int engineTime, byte[] privacyParameters);
    }
}
