using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;

namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// A page as a batch item, with its image geometry and rotation.
    /// </summary>
    public class Page : BatchItem
    {
        public string Name { get; set; }
        public Angle Rotation { get; set; }
        public int Height { get; set; }
        public int Width { get; set; }

        /// <summary>
        /// The key field value on the page.
        /// </summary>
        public string KeyFieldValue { get; set; }

        /// <summary>
        /// Indicates the key field value on the page, when key field
        /// is not found or not entirely recognized.
        /// </summary>
        public bool KeyFieldIsBad { get; set; }

        /// <summary>
        /// Tells whether a color image exists, so the client can request one.
        /// </summary>
        public bool HasColorImage { get; set; }
        public bool HasClassificationWarning { get; set; }
    }
}
