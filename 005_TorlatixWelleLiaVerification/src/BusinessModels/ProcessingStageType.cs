namespace Torlatix.WelleLia.Verification.BusinessModels
{
    // Корректные значения
    public enum ProcessingStageType
    {
        /// <summary>
        /// Invalid is -1 and Any is 0, so a default value means any stage, not invalid.
        /// </summary>
        Invalid = -1,
      
        Any = 0,
        /// <summary>
        /// Stage codes rise in processing order with gaps, so comparing values orders the stages.
        /// </summary>
        Import = 100,
        Rescanning = 150,
        Recognition = 200,
        Unattended = 250,
        Script = 260,
        DocumentAssembly = 300,
        /// <summary>
        /// The pre and post codes sit on either side of their stage, e.g. 390, 400 and 410.
        /// </summary>
        DataVerificationPreProcessing = 390,
        DataVerification = 400,
        DataVerificationPostProcessing = 410,
        VerificationPreProcessing = 490,
        Verification = 500,
        VerificationPostProcessing = 510,
        DoubleVerificationMerge = 520,
        BatchIntegrity = 600,
        ExportConfirmation = 700,
        ExportPreProcessing = 780,
        Export = 800,
        Training = 850,
        Processed = 900,
        Exceptions = 1000,
        // The names the task routing code uses for the rescan and exceptions stages.
        SendToRescan = Rescanning,
        ExceptionHandling = Exceptions,
        // A stage type not known to this station, and stages that extract data in the background,
        // which operators do not work in.
        Unknown = Invalid,
        BackgroundExtraction = 270,
        UserDefined = 2000
    }
}
