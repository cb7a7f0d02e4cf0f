/*
 * A user reduced to an id and a display name.
 */
namespace Torlatix.WelleLia.Verification.Models.Task
{
    public class User
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
