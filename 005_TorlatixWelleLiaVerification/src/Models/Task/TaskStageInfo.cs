namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// A stage a task can be sent to, with the users it can be assigned to there.
    /// </summary>
    public class TaskStageInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public User[] Users { get; set; }
    }
}
