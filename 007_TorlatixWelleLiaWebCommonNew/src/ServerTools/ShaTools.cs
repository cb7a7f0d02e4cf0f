/*
 * Produces SHA-256 hashes as uppercase hex strings, and a salted password hash that uses the
 * hashed, uppercased login as its salt.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public static class ShaTools
    {
        public static string GetPasswordSha256Hash(string password)
        {
            // UTF-16 little-endian bytes are hashed; 32 hash bytes give 64 hex characters.
            var passwordBytes = Encoding.GetEncoding("UTF-16").GetBytes(password);
            var sha256 = new SHA256CryptoServiceProvider();
            return BitConverter.ToString(sha256.ComputeHash(passwordBytes)).Replace("-", "");
        }

        public static string GetPasswordHashWithSalt(string login, string password)
        {
            var loginSalt = GetPasswordSha256Hash(login.ToUpper());
            return GetPasswordSha256Hash(password + loginSalt);
        }
    }
}
