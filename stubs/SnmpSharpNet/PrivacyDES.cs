// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Security.Cryptography;

namespace SnmpSharpNet
{
    /// <summary>
    /// DES-CBC privacy (RFC 3414 8.1.1): the first 8 bytes of the 16-byte key are the DES key, the last 8 the pre-IV;
    /// salt = engine boots | counter, IV = pre-IV xor salt; data padded to a multiple of 8.
    /// </summary>
    public class PrivacyDES : IPrivacyProtocol
    {
        private int _salt = new Random().Next();

        /// <summary>
        /// Key and pre-IV together.
        /// </summary>
        protected virtual int KeyBytes { get { return 16; } }

        protected virtual SymmetricAlgorithm NewCipher()
        {
            return DES.Create();
        }

        public byte[] ExtendShortKey(byte[] localizedKey, HashAlgorithm hash)
        {
            byte[] key = localizedKey;
            while (key.Length < KeyBytes)
            {
                byte[] more = hash.ComputeHash(key);
                byte[] longer = new byte[key.Length + more.Length];
                key.CopyTo(longer, 0);
                more.CopyTo(longer, key.Length);
                key = longer;
            }
            byte[] res = new byte[KeyBytes];
            Array.Copy(key, res, KeyBytes);
            return res;
        }

        public byte[] Encrypt(byte[] data, byte[] key, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            int salt = ++_salt;
            privacyParameters = new byte[8];
            for (int i = 0; i < 4; i++)
            {
                privacyParameters[i] = (byte)(engineBoots >> (24 - 8 * i));
                privacyParameters[4 + i] = (byte)(salt >> (24 - 8 * i));
            }
            byte[] padded = new byte[(data.Length + 7) / 8 * 8];
            data.CopyTo(padded, 0);
            return Crypt(padded, key, privacyParameters, true);
        }

        public byte[] Decrypt(byte[] data, byte[] key, int engineBoots, int engineTime, byte[] privacyParameters)
        {
            if (data.Length % 8 != 0)
                throw new SnmpPrivacyException("Encrypted data is not a multiple of 8 bytes");
            return Crypt(data, key, privacyParameters, false);
        }

        private byte[] Crypt(byte[] data, byte[] key, byte[] salt, bool encrypt)
        {
            if (salt.Length != 8 || key.Length != KeyBytes)
                throw new SnmpPrivacyException("Invalid privacy parameters");
            byte[] cipherKey = new byte[KeyBytes - 8];
            Array.Copy(key, cipherKey, cipherKey.Length);
            byte[] iv = new byte[8];
            for (int i = 0; i < 8; i++)
                iv[i] = (byte)(key[KeyBytes - 8 + i] ^ salt[i]);
            using (SymmetricAlgorithm c = NewCipher())
            {
                c.Mode = CipherMode.CBC;
                c.Padding = PaddingMode.None;
                using (ICryptoTransform t = encrypt ? c.CreateEncryptor(cipherKey, iv) : c.CreateDecryptor(cipherKey, iv))
                    return t.TransformFinalBlock(data, 0, data.Length);
            }
        }
    }
}
