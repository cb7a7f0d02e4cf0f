/*
 * Looks up certificates by thumbprint in the local machine's personal store.
 */
namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    using System.Security.Cryptography.X509Certificates;
    using System.Text.RegularExpressions;

    public class CertificateTools
    {
        public static X509Certificate2Collection FindClientCertificate(string thumbprint)
        {
            // Null or empty input returns an empty collection without opening the store.
            if (string.IsNullOrEmpty(thumbprint))
            {
                return new X509Certificate2Collection();
            }

            var store = new X509Store(StoreName.My, StoreLocation.LocalMachine);
            var regex = new Regex("[^a-zA-Z0-9]");
            // Removes every non-alphanumeric character and uppercases, so "ab:cd 12" becomes
            // "ABCD12".
            thumbprint = regex.Replace(thumbprint, "").ToUpper();
            store.Open(OpenFlags.ReadOnly);
            // Passing true returns only certificates that pass validation.
            var ret = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, true);
            store.Close();
            return ret;
        }
    }
}
