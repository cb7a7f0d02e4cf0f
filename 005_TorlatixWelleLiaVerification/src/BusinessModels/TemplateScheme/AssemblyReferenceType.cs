using System;

namespace Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme
{
    /// <summary>
    /// Represents type for reference to assembly.
    /// </summary>
    [Serializable]
    public enum AssemblyReferenceType
    {
        /// <summary>
        /// Assembly name
        /// </summary>
        StandardAssemblyName,

        /// <summary>
        /// Attached file name
        /// </summary>
        AttachedFile,

        /// <summary>
        /// Share attached file name
        /// </summary>
        SharedAttachedFile,
    }
}
