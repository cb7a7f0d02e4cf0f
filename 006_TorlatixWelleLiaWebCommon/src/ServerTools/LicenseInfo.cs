/*
 * Holds license timing data and turns it into, and back from, a Base64 string wrapping UTF-8 JSON,
 * so it can travel as plain text.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    public class LicenseInfo : ILicenseInfo
    {
        #region ILicenseInfo 

        public int LicenceTicketId { get; set; }

        public DateTime LastLicenseUpdate { get; set; }

        public DateTime LicenseOfflineDate { get; set; }

        #endregion

        #region Public static functions

        /// <summary>
        /// Reverses Serialize. Bad Base64, invalid JSON or a null input all end in the catch and
        /// yield null instead of an exception.
        /// </summary>
        public static LicenseInfo Parse(string serialized)
        {
            try
            {
                serialized = Encoding.UTF8.GetString(Convert.FromBase64String(serialized));
                return JsonConvert.DeserializeObject<LicenseInfo>(serialized);
            }
            catch { return null; }
        }

        #endregion

        #region Public functions

        public string Serialize()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
        }

        #endregion

    }
}
