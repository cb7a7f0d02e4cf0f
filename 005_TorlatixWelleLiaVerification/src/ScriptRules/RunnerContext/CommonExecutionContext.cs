/*
 * Serializable state shared by one script rule run: the rule, its result, request data, the HTTP
 * context provider and configuration, plus an id counter.
 */
using System.Threading;

using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.Models.Document.Rules;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	[System.Serializable]
	public class CommonExecutionContext
	{
		private int _seed;
		public ScriptRule ScriptRule { get; set; }

		public ScriptRulesResult ScriptRulesResult { get; set; }

		public RequestInfo RequestInfo { get; set; }

		public IHttpContextProvider HttpContextProvider { get; set; }

		public ICommonConfig Config { get; set; }

		/// <summary>
		/// Atomic decrement starting from 0, so successive calls return -1, -2, -3 and so on.
		/// </summary>
		public int GetNextId()
		{
			return Interlocked.Add(ref _seed, -1);
		}
	}
}
