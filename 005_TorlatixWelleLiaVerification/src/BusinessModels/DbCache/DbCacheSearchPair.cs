/*
 * Pairs a field name with a value, used in DbCacheRequestModel.SearchPairs.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels.DbCache
{
    public class DbCacheSearchPair
    {
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
}
