/*
 * Holds a field name and value pair with an extra mask string, and has no behavior.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels.DbCache
{
    public class DbCacheResult
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }

        public string BoldMask { get; set; }

    }
}
