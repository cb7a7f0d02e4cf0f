/*
 * Static checks for web form input. One regular expression covers e-mail addresses. Five password
 * patterns are combined by CheckPasswordCorrect. CheckUserName rejects a user name at the first
 * rule it breaks.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public class FormValidation
    {
        public const string EmailPattern = @"^[a-zA-Z0-9]([a-zA-Z0-9_\.\-]*[a-zA-Z0-9])?@[a-zA-Z0-9][a-zA-Z0-9_\.\-]*[a-zA-Z]$";

        /// <summary>
        /// Each of the next four patterns looks for one character class anywhere in the password;
        /// CheckPasswordCorrect counts how many of them match.
        /// </summary>
        public const string PasswordPatternContainNumber = @"\d";
        public const string PasswordPatternContainUpperCase = @"[A-Z]";
        public const string PasswordPatternContainLowerCase = @"[a-z]";
        /// <summary>
        /// The "-" inside the brackets is escaped, so it matches only itself and not a range
        /// that would include digits.
        /// </summary>
        public const string PasswordPatternContainSpecSymbol = @"[!@#$%^&*()_=+\-;:,.<>""]";
        /// <summary>
        /// Anchored at both ends, so the whole password must be at least 8 characters long and
        /// drawn from this set.
        /// </summary>
        public const string PasswordPatternShortOrBadSymbols = @"^[0-9a-zA-Z!@#$%^&*()_=+-;:,.<>]{8,}$";

        /// <summary>
        /// With allowComputerName, a single '$' is also permitted, but only as the last character,
        /// as in "PC01$".
        /// </summary>
        public static bool CheckUserName(string userName, bool allowComputerName = false) {
            if (string.IsNullOrWhiteSpace(userName))
                return false;
            if (userName.Length < 3)
                return false;
            // Any character other than letters, digits, _, @, ., \ and - rejects the name.
            var badSymbolsRegex = new Regex(@"[^a-zA-Z0-9_@\.\\\-]");
            if (allowComputerName)
                badSymbolsRegex = new Regex(@"[^a-zA-Z0-9_@\.\\\-\$]");
            if (badSymbolsRegex.IsMatch(userName))
                return false;
            var containLetterRegex = new Regex(@"[a-zA-Z]");
            if (!containLetterRegex.IsMatch(userName))
                return false;
            // Two neighbouring characters that are neither letter, digit nor underscore are
            // rejected, so "a..b" and "d\@x" fail while "a.b-c" passes.
            var doubleSymbolsRegex = new Regex(@"[^a-zA-Z0-9_][^a-zA-Z0-9_]");
            if (doubleSymbolsRegex.IsMatch(userName))
                return false;
            // Each of @, \ and $ may appear at most once, so "a@b@c" fails.
            if (userName.Count(ch => ch == '@') > 1 ||
                userName.Count(ch => ch == '\\') > 1 ||
                userName.Count(ch => ch == '$') > 1)
                return false;
            var startSymbolsRegex = new Regex(@"^[\.\-@\\\$]");
            if (startSymbolsRegex.IsMatch(userName))
                return false;
            // Unlike the start check, $ is allowed at the end, and the computer-name rule below
            // depends on that.
            var endSymbolsRegex = new Regex(@"[\.\-@\\]$");
            if (endSymbolsRegex.IsMatch(userName))
                return false;
            // When computer names are allowed, a $ anywhere but the last position fails, so
            // "PC$01" is rejected; without the flag, $ was already refused by the character check.
            if (allowComputerName && userName.IndexOf('$') != -1 && !userName.EndsWith("$", StringComparison.OrdinalIgnoreCase))
                return false;
            return true;
        }

        /// <summary>
        /// Valid only when the whole password passes the length and character-set pattern and at
        /// least three of the four classes are present. "abcdefG1" has lower case, upper case and a
        /// digit, a count of 3, so it passes. "abcdefgh1" counts 2 and fails. A null password makes
        /// Regex.IsMatch throw ArgumentNullException.
        /// </summary>
        public static bool CheckPasswordCorrect(string password) {
            int numberOfPatternsMatched = 0;
            if (Regex.IsMatch(password, PasswordPatternContainNumber))
                numberOfPatternsMatched++;
            if (Regex.IsMatch(password, PasswordPatternContainUpperCase))
                numberOfPatternsMatched++;
            if (Regex.IsMatch(password, PasswordPatternContainLowerCase))
                numberOfPatternsMatched++;
            if (Regex.IsMatch(password, PasswordPatternContainSpecSymbol))
                numberOfPatternsMatched++;
            return Regex.IsMatch(password, PasswordPatternShortOrBadSymbols) && numberOfPatternsMatched > 2;
        }
    }
}
