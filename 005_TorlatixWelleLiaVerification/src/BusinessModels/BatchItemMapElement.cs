/*
 * Links a parent batch item id to a child item id, with an order.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class BatchItemMapElement
	{
		public int ParentItemId { get; set; }
		public int ChildItemId { get; set; }
		public int Order { get; set; }
	}
}
