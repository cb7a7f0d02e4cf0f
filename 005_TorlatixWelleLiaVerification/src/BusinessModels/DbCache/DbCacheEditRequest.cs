using System;
using System.ComponentModel.DataAnnotations;

namespace Torlatix.WelleLia.Verification.BusinessModels.DbCache
{
	/// <summary>
	/// Asks for an edit to a named database cache of one project and template version, with
	/// parallel arrays of column names and values.
	/// </summary>
	public class DbCacheEditRequest: ICloneable
	{
		[Required]
		public int ProjectId { get; set; }

		[Required]
		public int TemplateId { get; set; }

		[Required]
		public int TemplateVersion { get; set; }

		[Required]
		public string CacheName { get; set; }

		public string[] Columns { get; set; }
		public string[] Values { get; set; }

    /// <summary>
    /// Copies the scalar fields and clones both arrays. Changing an element in the clone's Columns
    /// or Values then leaves this request's arrays untouched. The strings inside are shared.
    /// </summary>
    public object Clone()
    {
      var clone = new DbCacheEditRequest
                     {
                       CacheName = CacheName,
                       ProjectId = ProjectId,
                       TemplateId = TemplateId,
                       TemplateVersion = TemplateVersion,
                       Columns = (string[]) Columns.Clone(),
                       Values = (string[]) Values.Clone()
                     };
      return clone;
    }
	}
}
