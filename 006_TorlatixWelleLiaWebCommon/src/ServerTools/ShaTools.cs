using System;
using System.Security.Cryptography;
using System.Text;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    public static class ShaTools
    {
        /// <summary>
        /// Simple password hashing function 
        /// </summary>
        public static string GetPasswordSha256Hash(string password)
        {
            // UTF-16 here means little-endian, two bytes per character. The result is 64 uppercase
            // hex characters with dashes removed, and stored hashes depend on exactly this format.
            var passwordBytes = Encoding.GetEncoding("UTF-16").GetBytes(password);
            var sha256 = new SHA256CryptoServiceProvider();
            return BitConverter.ToString(sha256.ComputeHash(passwordBytes)).Replace("-", "");
        }

        /// <summary>
        /// Calculates user password hash with salt (based on login)
        /// Allows getting unique hash for same passwords
        /// </summary>
        /// <param name="login">user login</param>
        /// <param name="password">user password</param>
        /// <returns>SHA-256 password hash with login (Server Tenant) used as salt</returns>
        public static string GetPasswordHashWithSalt(string login, string password)
        {
            // Upper-casing makes the salt independent of login case, so "Admin" and "ADMIN" give
            // the same hash.
            var salt = GetPasswordSha256Hash(login.ToUpper());
            return GetPasswordSha256Hash(password + salt);
        }
    }
}
