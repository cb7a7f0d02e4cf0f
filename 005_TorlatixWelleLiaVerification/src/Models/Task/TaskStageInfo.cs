namespace Torlatix.WelleLia.Verification.Models.Task
{
    /// <summary>
    /// A stage the task can be sent to, with the users who may receive it there.
    /// </summary>
    public class TaskStageInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public User[] Users { get; set; }
    }
}
