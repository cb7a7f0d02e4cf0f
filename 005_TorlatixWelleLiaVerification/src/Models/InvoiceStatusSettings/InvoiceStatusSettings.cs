/*
 * Carries a status key, a display name, a list of descriptions and a flag for whether a custom
 * reason may be entered.
 */
namespace Torlatix.WelleLia.Verification.Models.InvoiceStatusSettings
{
    public class InvoiceStatusSettings
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string[] Descriptions { get; set; }
        public bool IsCustomReasonAvailable { get; set; }
    }
}
