/*
 * Defines the common identity of batch items (id, version, template id) and a map entry that links
 * a parent item to a child, with a position given by Order.
 */
namespace Torlatix.WelleLia.Verification.Models.Task
{
    public class BatchItem
    {
        public int Id { get; set; }
        public int Version { get; set; }
        public int TemplateId { get; set; }
    }

    public class BatchItemMapElement
    {
        public int ParentItemId { get; set; }
        public int ChildItemId { get; set; }
        public int Order { get; set; }
    }
}
