/*
 * A name and value pair, used for a batch's registration parameters.
 */
namespace Torlatix.WelleLia.Verification.Models.Task
{
    public class RegistrationParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
