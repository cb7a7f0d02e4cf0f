/*
 * Serializable request identity. WelleLiaTools uses Lang's name for the language code, and
 * SessionId and ProjectId to load template localization.
 */
using System;
using System.Globalization;

using Torlatix.WelleLia.WebCommonNew.ServerTools;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[Serializable]
	public class RequestInfo
	{
		public int BatchId { get; set; }
		public int TaskId { get; set; }
		public int SessionId { get; set; }
		public int ProjectId { get; set; }
		public CultureInfo Lang { get; set; }
		public AuthInfo AuthInfo { get; set; }
	}
}
