/*
 * Exception that carries a wrapped exception and the script API location where it arose, rendered
 * through DisplayMessage.
 */
using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.RunnerContext
{
	public class ScriptRuleException : Exception
	{
		private readonly string _location;
		private readonly bool _useExceptionType;
		private const string ErrorPrefix = "Script:";
		private const string ErrorPostfix = " at TORLATIX.WelleLia.";
		public Exception Exception { get; }

		/// <summary>
		/// Shaped as "Script:[Type:] message at TORLATIX.WelleLia.&lt;location&gt;"; throws if
		/// the wrapped exception is null.
		/// </summary>
		public string DisplayMessage => ErrorPrefix + (_useExceptionType ? Exception.GetType().FullName + ":" : string.Empty) + " " + Exception.Message + ErrorPostfix + _location;

		public ScriptRuleException(Exception exception, string location) : this(exception, location, false)
		{
		}

		/// <summary>
		/// The base Exception gets no message or inner exception, so details are read from
		/// Exception and DisplayMessage; with useExceptionType set, the full type name follows the
		/// prefix.
		/// </summary>
		public ScriptRuleException(Exception exception, string location, bool useExceptionType)
		{
			_location = location;
			_useExceptionType = useExceptionType;
			Exception = exception;
		}
	}
}
