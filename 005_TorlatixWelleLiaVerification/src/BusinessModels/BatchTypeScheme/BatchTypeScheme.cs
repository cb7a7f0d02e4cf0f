/*
 * Defines the rotation, processing stage and priority enums that XmlSerializer maps by member name
 * in the urn:batchType namespace. Member names, spelling included, are what the XML must contain.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using Torlatix.WelleLia.Verification.BusinessModels;

namespace Torlatix.WelleLia.Verification.BusinessModels.BatchTypeScheme
{
    [XmlType(Namespace = "urn:batchType")]
    public enum RotationType
    {
        NoRotation,
        Clockwise,
        Counterclockwise,
        Upsidedown
    }

    [XmlType(Namespace = "urn:batchType")]
    public enum ProcessingStageType
    {
        /// <summary>
        /// Values here are implicit ordinals from Import = 0 to UserRequestsProcessing = 21. The
        /// BusinessModels.ProcessingStageType enum uses codes such as Import = 100, so casting
        /// between the two does not preserve meaning.
        /// </summary>
        Import,
        Rescan,
        Recognition,
        Unattended,
        Script,
        BatchAssembling,
        PrepareDataVerification,
        DataVerification,
        CommitDataVerificaion,
        PrepareVerification,
        Verification,
        CommitVerificaion,
        DoubleVerificationMerge,
        BatchValidation,
        ExportConfirmation,
        PrepareExport,
        Export,
        Training,
        Processed,
        Exceptions,
        UserDefined,
        UserRequestsProcessing,
        /// <summary>
        /// The name the routing code uses for the first (import) stage; the XML keeps "Import".
        /// </summary>
        [XmlIgnore]
        Capture = Import
    }

    [XmlType(Namespace = "urn:batchType")]
    public enum ProcessingPriority
    {
        /// <summary>
        /// Implicit values run from Lowest = 0 to Highest = 4, with Normal at 2.
        /// </summary>
        Lowest,
        Low,
        Normal,
        High,
        Highest
    }
}
