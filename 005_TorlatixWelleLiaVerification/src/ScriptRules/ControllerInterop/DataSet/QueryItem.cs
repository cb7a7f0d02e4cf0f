/*
 * Holds one query column name and its value already converted to string.
 */
namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet
{
    public struct QueryItem
    {
        public string ColumnName { get; set; }
        public string ColumnValue { get; set; }
    }
}
