/*
 * Pairs a script string with a button title; both are plain settable strings.
 */
using Torlatix.WelleLia.Verification.Models.Document;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public sealed class CustomScriptContainer
	{
		public string Script { get; set; }
		public string ButtonTitle { get; set; }
	}
}
