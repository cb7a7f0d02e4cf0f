/*
 * Describes one database cache column: its name, a value limit and whether it belongs to the
 * primary key.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels.DbCache
{
  public class DbCacheColumnDescription
  {
    public string ColumnName { get; set; }
    public int ValuesNumberLimit { get; set; }
    public bool IsPrimaryKey { get; set; }
  }
}
