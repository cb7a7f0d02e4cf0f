/*
 * Carries a rule id with the active field and region ids and an integer rule context array.
 */
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.Models
{
	public class RuleInfo
	{
		public int[] RuleContext { get; set; }
		public int RuleId { get; set; }
		public int ActiveFieldId { get; set; }
		public int ActiveRegionId { get; set; }
	}
}
