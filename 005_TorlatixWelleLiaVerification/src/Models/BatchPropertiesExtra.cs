/*
 * Holds a BatchProperties with settable task-number and comment arrays.
 */
namespace Torlatix.WelleLia.Verification.Models
{
	public class BatchPropertiesExtra
	{
		public BatchProperties Batch { get; set; }
		public int[] Tasks { get; set; }
		public string[] Comments { get; set; }
	}
}
