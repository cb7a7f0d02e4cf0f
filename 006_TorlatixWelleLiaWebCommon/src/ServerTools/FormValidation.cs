/*
 * Static regex-based checks for user names and passwords. CheckUserName applies rules in order and
 * accepts only if none rejects. CheckPasswordCorrect counts character classes and also enforces a
 * length and character set.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public class FormValidation
	{
		public const string EmailPattern = @"^[a-zA-Z0-9]([a-zA-Z0-9_\.\-]*[a-zA-Z0-9])?@[a-zA-Z0-9]"
			+"[a-zA-Z0-9_\\.\\-]*[a-zA-Z]$";
		public const string PasswordPatternContainNumber = @"\d";
		public const string PasswordPatternContainUpperCase = "[A-Z]";
		public const string PasswordPatternContainLowerCase = "[a-z]";
		public const string PasswordPatternContainSpecSymbol = "[!@#$%^&*()_=+\\-;:,.<>\"]";
		/// <summary>
		/// Requires at least eight characters, all from the listed set.
		/// </summary>
		public const string PasswordPatternShortOrBadSymbols = "^[0-9a-zA-Z!@#$%^&*()_=+-;:,.<>]{8,}$";

		public static bool CheckUserName(string userName, bool allowComputerName = false)
		{
			if (string.IsNullOrWhiteSpace(userName))
			{
				return false;
			}

			if (userName.Length < 3)
			{
				return false;
			}

			// With allowComputerName, '$' is also allowed, for names like "PC01$".
			var badSymbols = new Regex(@"[^a-zA-Z0-9_@\.\\\-]");
			if (allowComputerName)
			{
				badSymbols = new Regex(@"[^a-zA-Z0-9_@\.\\\-\$]");
			}
			if (badSymbols.IsMatch(userName))
			{
				return false;
			}

			var containLetter = new Regex("[a-zA-Z]");
			if (!containLetter.IsMatch(userName))
			{
				return false;
			}

			// Rejects two adjacent separator characters, so "a..b" and "a@.b" fail while "a_-b"
			// passes.
			var doubleSymbols = new Regex(@"[^a-zA-Z0-9_\-][^a-zA-Z0-9_\-]");
			if (doubleSymbols.IsMatch(userName))
			{
				return false;
			}

			// At most one '@', one '\' and one '$' each.
			if (userName.Count(ch => ch == '@') > 1 || userName.Count(ch => ch == '\\') > 1 || userName.Count(ch => ch == '$') > 1)
			{
				return false;
			}

			var startSymbol = new Regex(@"^[\.@\\\$]");
			if (startSymbol.IsMatch(userName))
			{
				return false;
			}

			// '$' is deliberately absent here, so a computer name may end with it.
			var endSymbol = new Regex(@"[\.@\\]$");
			if (endSymbol.IsMatch(userName))
			{
				return false;
			}

			// For computer names, a '$' is accepted only as the final character.
			if (allowComputerName && (userName.IndexOf('$') != -1 && !userName.EndsWith("$")))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Example: "Abcdefg1" has a digit, an upper-case and a lower-case letter, so count is 3
		/// and it passes. "abcdefg1" has count 2 and fails. A null password makes Regex.IsMatch
		/// throw.
		/// </summary>
		public static bool CheckPasswordCorrect(string password)
		{
			var count = 0;
			if (Regex.IsMatch(password, PasswordPatternContainNumber))
			{
				count++;
			}
			if (Regex.IsMatch(password, PasswordPatternContainUpperCase))
			{
				count++;
			}
			if (Regex.IsMatch(password, PasswordPatternContainLowerCase))
			{
				count++;
			}
			if (Regex.IsMatch(password, PasswordPatternContainSpecSymbol))
			{
				count++;
			}
			return Regex.IsMatch(password, PasswordPatternShortOrBadSymbols) && count > 2;
		}
	}
}
