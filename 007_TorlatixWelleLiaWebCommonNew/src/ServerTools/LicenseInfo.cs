using System;
using System.Text;
using Newtonsoft.Json;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    /// <summary>
    /// Serialized form is Base64 of UTF-8 JSON. Parse(Serialize()) restores all three properties.
    /// </summary>
    public class LicenseInfo : ILicenseInfo
    {
        /// <summary>
        /// Id of the licence ticket in the BS
        /// </summary>
        public int LicenceTicketId { get; set; }

        /// <summary>
        /// Last licence update
        /// </summary>
        public DateTime LastLicenseUpdate { get; set; }
        /// <summary>
        /// Date gas licence will be evaluated
        /// </summary>
        public DateTime LicenseOfflineDate { get; set; }

        /// <summary>
        /// Any bad input, whether null, invalid Base64 or invalid JSON, yields null instead of an
        /// exception.
        /// </summary>
        public static LicenseInfo Parse(string serialized)
        {
            try
            {
                serialized = Encoding.UTF8.GetString(Convert.FromBase64String(serialized));
                return JsonConvert.DeserializeObject<LicenseInfo>(serialized);
            }
            catch
            {
                return null;
            }
        }

        public string Serialize()
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(this)));
        }
    }
}
