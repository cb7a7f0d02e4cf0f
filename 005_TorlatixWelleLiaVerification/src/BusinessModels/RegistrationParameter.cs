/*
 * Name-value pair; TaskData keeps an array of these per batch.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class RegistrationParameter
	{
		public string Name { get; set; }
		public string Value { get; set; }
	}
}
