using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using Microsoft.Win32;
using Torlatix.WelleLia.WebCommon.App_GlobalResources;

namespace Torlatix.WelleLia.WebCommon.ServerTools
{
    /// <summary>
    /// Class with tools supporting GUI language managing.
    /// </summary>
    public static class LanguagesTools
    {
        /// <summary>
        /// Identifier of default result language.
        /// </summary>
        private const string DefaultLanguageId = "en-US";

        /// <summary>
        /// Language web cookie name.
        /// </summary>
        public const string LanguageCookieName = "FCUserLang";

        /// <summary>
        /// Language settings key in Fine Objects registry subkey.
        /// </summary>
        public const string FineObjectsLanguageKey = "InterfaceLanguage";

        /// <summary>
        /// Relative path to Fine Objects subkey.
        /// </summary>
        public const string FineObjectsInFlexiRegistryPath = @"\Software\TORLATIX\WelleLia\12.0\Fine Objects";

        /// <summary>
        /// Modificator added to the language ID to specify GUI equipped with "techwriter" tools.
        /// </summary>
        public const string TechWriterModificator = "-techwriter";

        /// <summary>
        /// Modificator added at the end of resource technology GUI resources.
        /// </summary>
        private const string TechWriterResourceModificator = "[TechWriter]";

        /// <summary>
        /// Returns list of avaliable languages
        /// </summary>
        /// <param name="techWriterMode">Return also languages for user-guide writers.</param>
        public static LanguageInfo[] GetAvalibleLanguages(bool techWriterMode)
        {
            // Order is relied on elsewhere: GetInstallationLanguage falls back to element 0, and
            // GetLanguageInfo takes the first element when the default ID is absent. Ids and
            // FineObjectsCode values must stay unique, because lookups take the first match.
            var resultLanguages = new[]
            {
                // Default language must be first element of the array.
                new LanguageInfo {
                    // GetInstallationLanguage also ends up with code 0 when the registry value is
                    // missing or does not parse, so that case resolves to this entry.
                    FineObjectsCode = 0, Id = DefaultLanguageId, 
                    Name = WebCommonNonlocalized.EnglishLanguage, TranslatedName = WebCommonLocalization.EnglishLanguageTranslated},
                new LanguageInfo {
                    FineObjectsCode = -1, Id = "en-GB",
                    Name = WebCommonNonlocalized.EnglishLanguageUK, TranslatedName = WebCommonLocalization.EnglishLanguageUKTranslated},
                new LanguageInfo {
                    FineObjectsCode = 1, Id = "ru",
                    Name = WebCommonNonlocalized.RussianLanguage, TranslatedName = WebCommonLocalization.RussianLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 2, Id = "de",
                    Name = WebCommonNonlocalized.GermanLanguage, TranslatedName = WebCommonLocalization.GermanLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 3, Id = "fr",
                    Name = WebCommonNonlocalized.FrenchLanguage, TranslatedName = WebCommonLocalization.FrenchLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 5, Id = "es",
                    Name = WebCommonNonlocalized.SpanishLanguage, TranslatedName = WebCommonLocalization.SpanishLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 27, Id = "pt-BR",
                    Name = WebCommonNonlocalized.PortugueseBrazilianLanguage, TranslatedName = WebCommonLocalization.PortugueseBrazilianLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 63, Id = "ko",
                    Name = WebCommonNonlocalized.KoreanLanguage, TranslatedName = WebCommonLocalization.KoreanLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 26, Id = "ja",
                    Name = WebCommonNonlocalized.JapaneseLanguage, TranslatedName = WebCommonLocalization.JapaneseLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 64, Id = "zh-Hans",
                    Name = WebCommonNonlocalized.ChineseSimplifiedLanguage, TranslatedName = WebCommonLocalization.ChineseSimplifiedLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 65, Id = "zh-Hant",
                    Name = WebCommonNonlocalized.ChineseTraditionalLanguage, TranslatedName = WebCommonLocalization.ChineseTraditionalLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 15, Id = "pl",
                    Name = WebCommonNonlocalized.PolishLanguage, TranslatedName = WebCommonLocalization.PolishLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 16, Id = "cs",
                    Name = WebCommonNonlocalized.CzechLanguage, TranslatedName = WebCommonLocalization.CzechLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 17, Id = "hu",
                    Name = WebCommonNonlocalized.HungarianLanguage, TranslatedName = WebCommonLocalization.HungarianLanguageTranslated},
                 new LanguageInfo {
                    FineObjectsCode = 6, Id = "it",
                    Name = WebCommonNonlocalized.ItalianLanguage, TranslatedName = WebCommonLocalization.ItalianLanguageTranslated},
            };

            if (!techWriterMode)
            {
                // A new array is built on every call, so callers may modify the result without
                // affecting later calls.
                return resultLanguages;
            }

            // Add special language-pairs for technology-writer mode.
            var techLanguages = new LanguageInfo[resultLanguages.Length * 2];
            // Each language is followed by its tech-writer twin, so the default stays at index 0.
            // For example, 15 languages give 30 entries: [0] "en-US", [1] "en-US-techwriter", [2]
            // "en-GB".
            for (var i = 0; i < resultLanguages.Length; i++)
            {
                var language = resultLanguages[i];
                techLanguages[i * 2] = language;
                // The twin keeps the same FineObjectsCode. Only Id gets "-techwriter" and both
                // names get "[TechWriter]", so "ru" becomes "ru-techwriter".
                techLanguages[i * 2 + 1] = new LanguageInfo
                {
                    FineObjectsCode = language.FineObjectsCode,
                    Id = language.Id + TechWriterModificator,
                    Name = language.Name + TechWriterResourceModificator,
                    TranslatedName = language.TranslatedName + TechWriterResourceModificator
                };
            }
            return techLanguages;
        }

        /// <summary>
        /// Returns LanguageInfo by language ID. Returns default language if such language doesn't exist.
        /// </summary>
        /// <param name="langId">Language ID.</param>
        /// <param name="techWriterMode">Look for languages for user-guide writers.</param>
        public static LanguageInfo GetLanguageInfo(string langId, bool techWriterMode)
        {
            var avaliableLangages = GetAvalibleLanguages(techWriterMode);
            // Matching is exact apart from case: "DE" finds "de", but "de-DE" finds nothing and
            // falls back to the default.
            var resultLang = avaliableLangages.FirstOrDefault(x => x.Id.Equals(langId, StringComparison.OrdinalIgnoreCase));
            if (resultLang == null)
            {
                // If it default language, there is nothing to do more...
                if (!langId.Equals(DefaultLanguageId, StringComparison.OrdinalIgnoreCase))
                {
                    // Recursion goes at most one level deep, because the second call passes
                    // DefaultLanguageId and cannot re-enter this branch.
                    return GetLanguageInfo(DefaultLanguageId, techWriterMode);
                }
                // Reached only if the default ID itself is missing from the list; then the first
                // element is used.
                resultLang = avaliableLangages.FirstOrDefault();
            }
            return resultLang;
        }

        /// <summary>
        /// Returns infrormation about current user culture language.
        /// </summary>
        public static LanguageInfo GetCurrentCultureLanguageInfo()
        {
            // The full culture name must equal a list ID. A thread culture of "fr-CA" is not
            // mapped to "fr" and yields the default language.
            var currentCulture = Thread.CurrentThread.CurrentCulture;
            return GetLanguageInfo(currentCulture.Name, false);
        }

        /// <summary>
        /// Gets application language that was set during installation from registry.
        /// </summary>
        public static LanguageInfo GetInstallationLanguage()
        {
            // Stays 0, the default language code, when the key is missing, the value is not a
            // string, or it does not parse. int.TryParse also writes 0 on failure.
            int languageCode = 0;
            try
            {
                // And we need to show right language in welcome page even on first start.
                int.TryParse(Registry.GetValue(Registry.LocalMachine.Name + FineObjectsInFlexiRegistryPath,
                    FineObjectsLanguageKey, string.Empty) as string, out languageCode);
            }
                // No special actions. Default language will be chosen.
            catch { }
            // Only the plain list is searched, so the installation language never carries the
            // tech-writer suffix.
            var languages = GetAvalibleLanguages(false);
            var result = languages.FirstOrDefault(l => l.FineObjectsCode == languageCode);
            return result == null ? languages[0] : result;
        }

        /// <summary>
        /// Returns name of current language chenged by current user.
        /// </summary>
        /// <param name="httpContent">HttContext object.</param>
        /// <param name="techWriterMode">Return language for user-guide writers.</param>
        public static LanguageInfo GetCurrentLanguage(HttpContextBase httpContent, bool techWriterMode)
        {
            if (httpContent == null)
            {
                throw new ArgumentNullException("httpContent");
            }
            var cookie = httpContent.Request.Cookies[LanguageCookieName];
            if (cookie != null)
            {
                var langId = cookie.Value;
                // Unlike GetLanguageInfo, this match is case-sensitive, and an unknown cookie
                // value falls back to the installation language, not to en-US.
                return GetAvalibleLanguages(techWriterMode).FirstOrDefault(l => l.Id == langId) ?? GetInstallationLanguage();
            }
            return GetInstallationLanguage();
        }

        /// <summary>
        /// Sets current user GUI language.
        /// </summary>
        /// <param name="httpContent">HttContext object.</param>
        /// <param name="langInfo">GUI language to set.</param>
        /// <param name="secureSsl">If true, HTTPS is used.</param>
        public static void SetCurrentLanguage(HttpContextBase httpContent, LanguageInfo langInfo, bool secureSsl)
        {
            if (httpContent == null)
            {
                throw new ArgumentNullException("httpContent");
            }
            // The cookie only affects later requests, so the current thread culture is switched
            // here as well.
            SetRequestLanguage(langInfo);
            // HttpOnly is false, so client script can read the cookie. Expiry is one year from
            // server local time.
            httpContent.Response.Cookies.Add(new HttpCookie(LanguageCookieName, langInfo.Id)
            {
                Expires = DateTime.Now.AddYears(1),Secure = secureSsl, HttpOnly = false
            });
        }

        /// <summary>
        /// Sets language of the current request.
        /// </summary>
        /// <param name="lang">Chosen language.</param>
        public static void SetRequestLanguage(LanguageInfo lang)
        {
            var langId = lang.Id;
            if (IsTechWriterMode(lang))
            {
                // CultureInfo.GetCultureInfo needs a real culture name, so "ru-techwriter" becomes
                // "ru". Unknown names raise CultureNotFoundException.
                langId = langId.Replace(TechWriterModificator, "");
            }
            SetRequestLanguage(CultureInfo.GetCultureInfo(langId));
        }

        /// <summary>
        /// Returns GUI language of current request.
        /// </summary>
        public static CultureInfo GetRequestLanguage()
        {
            return Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Sets language of the current request.
        /// </summary>
        /// <param name="cultureInfo">Culture to set.</param>
        public static void SetRequestLanguage(CultureInfo cultureInfo)
        {
            // Both cultures are set so that formatting and resource lookup agree.
            // GetRequestLanguage and GetCurrentCultureLanguageInfo read only CurrentCulture.
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        /// <summary>
        /// Returns true if GUI language is able to show technology writers resource IDs.
        /// </summary>
        public static bool IsTechWriterMode(LanguageInfo lang)
        {
            // Ordinal, case-sensitive substring test.
            return lang.Id.Contains(TechWriterModificator);
        }
    }
}
