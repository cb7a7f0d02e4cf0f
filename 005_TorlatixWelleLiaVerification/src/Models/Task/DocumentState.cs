namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// The processing state of a document in a task; Normal is the default.
    /// </summary>
    public enum DocumentState
    {
        Normal = 0
    }
}
