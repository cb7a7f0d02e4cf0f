/*
 * Encrypts strings with a symmetric cipher chosen from the machine key settings and signs the
 * ciphertext with HMAC-SHA256, giving uppercase hex of the ciphertext followed by 64 hex
 * characters of signature. Decryption splits that hex apart, recomputes the signature over the
 * ciphertext and decrypts only on a match, else it returns null. The constructor sets up the
 * cipher and the HMAC once and every call shares them. Each call makes a fresh encryptor or
 * decryptor, while HMAC use is serialised under a lock.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Torlatix.WelleLia.WebCommonNew.Abstract.Services;

namespace Torlatix.WelleLia.WebCommonNew.Concrete.Services.EncryptionService
{
    public class FcEncryptionService : IFcEncryptionService
    {
        SymmetricAlgorithm _algorithm;
        HMACSHA256 _signAlgorithm;

        private FcEncryptionService(string algorithm, string key, string validationKey)
        {
            InitDecryptionAlgorithm(algorithm, key);
            InitValidationAlgorithm(validationKey);
        }

        /// <summary>
        /// A null config or a missing machineKey section passes null strings, which throw
        /// NullReferenceException when the key hex is parsed.
        /// </summary>
        public FcEncryptionService(MachineKeyConfig machineKeyConfig)
            : this(machineKeyConfig?.Decryption, machineKeyConfig?.DecryptionKey, machineKeyConfig?.ValidationKey)
        {
        }

        public string EncryptString(string srcString)
        {
            // The cipher runs first and the signature covers its output. With AES, "hello" is 5
            // UTF-8 bytes padded to one 16-byte block: 32 hex characters, plus 64 for the 32-byte
            // HMAC, make 96.
            byte[] encryptedData = CreateEncryptedData(_algorithm.CreateEncryptor(), srcString);
            byte[] signData;
            // One HMAC instance serves every request, and it is not thread-safe.
            lock (_signAlgorithm)
            {
                signData = _signAlgorithm.ComputeHash(encryptedData);
            }
            return GetHexStringFromBytes(encryptedData) + GetHexStringFromBytes(signData);
        }

        public string DecryptString(string encryptedHexString)
        {
            byte[] data = GetBytesFromHexString(encryptedHexString);
            // HashSize is in bits, so 256 gives 32 bytes. The last 32 bytes of input are the
            // signature and everything before them is ciphertext. Input under 32 bytes makes the
            // next array length negative, which throws.
            int signLength = _signAlgorithm.HashSize / 8;
            byte[] signSrc = new byte[signLength];
            byte[] dataSrc = new byte[data.Length - signLength];

            Array.Copy(data, dataSrc, dataSrc.Length);
            Array.Copy(data, dataSrc.Length, signSrc, 0, signSrc.Length);

            byte[] expectedSign;
            lock (_signAlgorithm)
            {
                expectedSign = _signAlgorithm.ComputeHash(dataSrc);
            }

            // The signature is checked before any decryption, so altered or truncated ciphertext
            // returns null and never reaches the cipher.
            if (!SignaturesEqual(expectedSign, signSrc))
            {
                return null;
            }

            return CreateStringFromEncryptedString(_algorithm.CreateDecryptor(), dataSrc);
        }

        /// <summary>
        /// ORs together the XOR of every byte pair instead of returning at the first mismatch, so
        /// the time taken does not depend on where the signatures differ.
        /// </summary>
        private static bool SignaturesEqual(byte[] a, byte[] b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            int diff = 0;
            for (int i = 0; i < a.Length; i++)
            {
                diff |= a[i] ^ b[i];
            }
            return diff == 0;
        }

        private void InitDecryptionAlgorithm(string algorithmName, string encryptionKey)
        {
            byte[] key = GetBytesFromHexString(encryptionKey);

            // The name is matched case-insensitively. Any other name, such as Auto, picks the
            // algorithm from the key length.
            switch (algorithmName.ToUpper())
            {
                case "AES":
                    _algorithm = Aes.Create();
                    break;
                case "DES":
                    _algorithm = DES.Create();
                    break;
                case "TRIPLEDES":
                    _algorithm = TripleDES.Create();
                    break;
                default:
                    _algorithm = CreateAlgorithmForKeyLength(key.Length * 8);
                    break;
            }

            if (_algorithm == null)
            {
                throw new ArgumentException("Invalid decryption settings");
            }

            _algorithm.Key = key;
            // The IV is a zero-filled array of the algorithm's IV size, so encryption and
            // decryption agree without an IV carried in the output.
            byte[] iv = new byte[_algorithm.IV.Length];
            _algorithm.IV = iv;
        }

        private void InitValidationAlgorithm(string validationKey)
        {
            byte[] key = GetBytesFromHexString(validationKey);
            _signAlgorithm = new HMACSHA256(key);
        }

        private static byte[] CreateEncryptedData(ICryptoTransform encryptor, string srcString)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                {
                    using (StreamWriter sw = new StreamWriter(cs))
                    {
                        sw.Write(srcString);
                        sw.Flush();
                        // FlushFinalBlock writes the padded last block. Reading the stream before
                        // it would drop the tail of the ciphertext.
                        cs.FlushFinalBlock();

                        return ms.ToArray();
                    }
                }
            }
        }

        private static string CreateStringFromEncryptedString(ICryptoTransform decryptor, byte[] encryptedData)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(encryptedData))
                {
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(cs))
                        {
                            return sr.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as bad padding from a wrong key, surfaces as
                // ApplicationException carrying only the inner message.
                throw new ApplicationException("Decrypting: " + ex.Message);
            }
        }

        /// <summary>
        /// Tries AES, then TripleDES, then DES, and takes the first whose legal sizes include
        /// keyLength in bits. A 32-byte key (256 bits) gives AES, and an 8-byte key (64 bits) gives
        /// DES.
        /// </summary>
        private static SymmetricAlgorithm CreateAlgorithmForKeyLength(int keyLength)
        {
            var alg = (SymmetricAlgorithm)Aes.Create();
            if (HasAcceptableKeyLength(alg, keyLength))
            {
                return alg;
            }

            alg = TripleDES.Create();
            if (HasAcceptableKeyLength(alg, keyLength))
            {
                return alg;
            }

            alg = DES.Create();
            if (HasAcceptableKeyLength(alg, keyLength))
            {
                return alg;
            }
            return null;
        }

        private static bool HasAcceptableKeyLength(SymmetricAlgorithm algorithm, int keyLength)
        {
            foreach (KeySizes sizes in algorithm.LegalKeySizes)
            {
                for (int i = sizes.MinSize; i <= sizes.MaxSize; i += sizes.SkipSize)
                {
                    if (i == keyLength)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private static byte[] GetBytesFromHexString(string str)
        {
            // Two hex digits make one byte, high nibble first. On odd length the last digit is
            // ignored, so "ABC" gives the single byte 0xAB. Non-hex characters make byte.Parse
            // throw.
            var bytes = new byte[str.Length / 2];
            int byteIndex = 0;
            for (int i = 0; i < str.Length - 1; i += 2)
                bytes[byteIndex++] =
                    (byte)((byte.Parse(str[i].ToString(), System.Globalization.NumberStyles.HexNumber) << 4) +
                           byte.Parse(str[i + 1].ToString(), System.Globalization.NumberStyles.HexNumber));

            return bytes;
        }

        private static string GetHexStringFromBytes(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder(bytes.Length * 2);
            foreach (var b in bytes)
            {
                builder.Append(b.ToString("X2"));
            }
            return builder.ToString();
        }
    }
}
