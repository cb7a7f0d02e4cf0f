/*
 * Template id, name, caption and summary-section flag; DocumentTemplate extends it.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class TemplateInfo
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public string Caption { get; set; }
		public bool IsSummarySection { get; set; }
	}
}
