// Stand-in for the SnmpSharpNet library: only the members Rensatix calls, written from its callers.
using System;
using System.Security.Cryptography;

namespace SnmpSharpNet
{
    /// <summary>
    /// AES in CFB-128 mode, IV = engine boots | engine time | salt (RFC 3826 3.1.2.1); keys longer than the digest
    /// are extended by hashing (draft-blumenthal-aes-usm).
    /// </summary>
    public abstract class PrivacyAES : IPrivacyProtocol
    {
        private readonly int _keyBytes;
        private long _salt = new Random().Next();

        protected PrivacyAES(int keyBytes)
        {
            _keyBytes = keyBytes;
        }

        public byte[] ExtendShortKey(byte[] localizedKey, HashAlgorithm hash)
        {
            byte[] key = localizedKey;
            while (key.Length < _keyBytes)
            {
                byte[] more = hash.ComputeHash(key);
                byte[] longer = new byte[key.Length + more.Length];
                key.CopyTo(longer, 0);
                more.CopyTo(longer, key.Length);
                key = longer;
            }
            byte[] res = new byte[_keyBytes];
            Array.Copy(key, res, _keyBytes);
            return res;
        }

        public byte[] Encrypt(byte[] data, byte[] key, int engineBoots, int engineTime, out byte[] privacyParameters)
        {
            long salt = ++_salt;
            privacyParameters = new byte[8];
            for (int i = 0; i < 8; i++)
                privacyParameters[i] = (byte)(salt >> (56 - 8 * i));
            return Crypt(data, key, engineBoots, engineTime, privacyParameters, true);
        }

        public byte[] Decrypt(byte[] data, byte[] key, int engineBoots, int engineTime, byte[] privacyParameters)
        {
            return Crypt(data, key, engineBoots, engineTime, privacyParameters, false);
        }

        private static byte[] Crypt(byte[] data, byte[] key, int boots, int time, byte[] salt, bool encrypt)
        {
            if (salt.Length != 8)
                throw new SnmpPrivacyException("Invalid privacy parameters");
            byte[] reg = new byte[16];
            for (int i = 0; i < 4; i++)
            {
                reg[i] = (byte)(boots >> (24 - 8 * i));
                reg[4 + i] = (byte)(time >> (24 - 8 * i));
            }
            salt.CopyTo(reg, 8);
            byte[] res = new byte[data.Length];
            byte[] stream = new byte[16];
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                using (ICryptoTransform t = aes.CreateEncryptor())
                {
                    for (int off = 0; off < data.Length; off += 16)
                    {
                        t.TransformBlock(reg, 0, 16, stream, 0);
                        for (int i = 0; i < 16 && off + i < data.Length; i++)
                        {
                            res[off + i] = (byte)(data[off + i] ^ stream[i]);
                            reg[i] = encrypt ? res[off + i] : data[off + i];
                        }
                    }
                }
            }
            return res;
        }
    }
}
