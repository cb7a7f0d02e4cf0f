namespace Torlatix.WelleLia.Verification.BusinessModels.ServiceModels
{
    /// <summary>
    /// Position of a child item of a document
    /// </summary>
    public class OrderItem
    {
        /// <summary>
        /// Item ID
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Position of the item
        /// </summary>
        public int Index { get; set; }
    }
}
