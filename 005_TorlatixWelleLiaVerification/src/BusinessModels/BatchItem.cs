/*
 * Base record for batch items: id, version and template name.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class BatchItem
	{
		public int Id { get; set; }
		public int Version { get; set; }
		public string TemplateName { get; set; }
	}
}
