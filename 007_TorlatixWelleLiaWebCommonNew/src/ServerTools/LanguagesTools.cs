/*
 * Resolves the interface language for a web request and applies it to the current thread. It draws
 * on a fixed table of supported languages, a language cookie and a numeric code read from the
 * machine registry. GetAvalibleLanguages builds the table, optionally interleaving tech-writer
 * variants. The lookup methods search that table and fall back either to en-US or to the
 * installation language. SetCurrentLanguage sets the thread culture and writes the cookie that
 * GetCurrentLanguage reads on later requests. Tech-writer entries carry a suffixed Id, and
 * SetRequestLanguage strips that suffix before it builds a CultureInfo.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Web;
using Torlatix.WelleLia.WebCommonNew.App_GlobalResources;
using Microsoft.Win32;

namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
    public static class LanguagesTools
    {
        /// <summary>
        /// Fallback Id used by GetLanguageInfo when a lookup misses; it is also the first table
        /// entry, which GetInstallationLanguage picks by position.
        /// </summary>
        private const string DefaultLanguageId = "en-US";

        /// <summary>
        /// Name of the cookie holding the chosen language Id, written by SetCurrentLanguage and
        /// read by GetCurrentLanguage.
        /// </summary>
        public const string LanguageCookieName = "FCUserLang";
        /// <summary>
        /// Value name and key path under HKEY_LOCAL_MACHINE that GetInstallationLanguage reads; the
        /// value holds a number matched against FineObjectsCode.
        /// </summary>
        public const string FineObjectsLanguageKey = "InterfaceLanguage";
        public const string FineObjectsInFlexiRegistryPath = @"\Software\TORLATIX\WelleLia\12.0\Fine Objects";
        /// <summary>
        /// Suffix appended to an Id for tech-writer variants, so "de" becomes "de-techwriter";
        /// IsTechWriterMode detects it and SetRequestLanguage removes it.
        /// </summary>
        public const string TechWriterModificator = "-techwriter";

        /// <summary>
        /// Appended without a space to Name and TranslatedName of tech-writer variants.
        /// </summary>
        private const string TechWriterResourceModificator = "[TechWriter]";

        /// <summary>
        /// Получение списка поддерживаемых языков
        /// </summary>
        /// <param name="techWriterMode">Режим обработки техрайтера. <para></para>
        /// В режиме обработки техрайтера возвращается список языков, в котором после каждого языка добавляется модифицированная запись техрайтера:
        /// { [Id=en-US, Name=English, TranslatedName=English],[Id=en-US-techwriter, Name=English [TechWriter], TranslatedName=English [TechWriter]] }</param>
        public static LanguageInfo[] GetAvalibleLanguages(bool techWriterMode)
        {
            // The table is rebuilt on every call, so each caller gets fresh LanguageInfo objects.
            // Order matters: en-US must stay first, because GetInstallationLanguage falls back to
            // element 0.
            var defaultLanguages = new LanguageInfo[]
            {
                new LanguageInfo
                {
                    // FineObjectsCode is compared with the registry value in
                    // GetInstallationLanguage. A registry read that fails or does not parse yields
                    // 0 and so selects this entry.
                    FineObjectsCode = 0,
                    Id = DefaultLanguageId,
                    Name = WebCommonNonlocalized.EnglishLanguage,
                    TranslatedName = WebCommonLocalization.EnglishLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = -1,
                    Id = "en-GB",
                    Name = WebCommonNonlocalized.EnglishLanguageUK,
                    TranslatedName = WebCommonLocalization.EnglishLanguageUKTranslated
                },

                new LanguageInfo
                {
                    FineObjectsCode = 1,
                    Id = "ru",
                    Name = WebCommonNonlocalized.RussianLanguage,
                    TranslatedName = WebCommonLocalization.RussianLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 2,
                    Id = "de",
                    Name = WebCommonNonlocalized.GermanLanguage,
                    TranslatedName = WebCommonLocalization.GermanLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 3,
                    Id = "fr",
                    Name = WebCommonNonlocalized.FrenchLanguage,
                    TranslatedName = WebCommonLocalization.FrenchLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 5,
                    Id = "es",
                    Name = WebCommonNonlocalized.SpanishLanguage,
                    TranslatedName = WebCommonLocalization.SpanishLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 27,
                    Id = "pt-BR",
                    Name = WebCommonNonlocalized.PortugueseBrazilianLanguage,
                    TranslatedName = WebCommonLocalization.PortugueseBrazilianLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 63,
                    Id = "ko",
                    Name = WebCommonNonlocalized.KoreanLanguage,
                    TranslatedName = WebCommonLocalization.KoreanLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 26,
                    Id = "ja",
                    Name = WebCommonNonlocalized.JapaneseLanguage,
                    TranslatedName = WebCommonLocalization.JapaneseLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 64,
                    Id = "zh-Hans",
                    Name = WebCommonNonlocalized.ChineseSimplifiedLanguage,
                    TranslatedName = WebCommonLocalization.ChineseSimplifiedLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 65,
                    Id = "zh-Hant",
                    Name = WebCommonNonlocalized.ChineseTraditionalLanguage,
                    TranslatedName = WebCommonLocalization.ChineseTraditionalLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 15,
                    Id = "pl",
                    Name = WebCommonNonlocalized.PolishLanguage,
                    TranslatedName = WebCommonLocalization.PolishLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 16,
                    Id = "cs",
                    Name = WebCommonNonlocalized.CzechLanguage,
                    TranslatedName = WebCommonLocalization.CzechLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 17,
                    Id = "hu",
                    Name = WebCommonNonlocalized.HungarianLanguage,
                    TranslatedName = WebCommonLocalization.HungarianLanguageTranslated
                },
                new LanguageInfo
                {
                    FineObjectsCode = 6,
                    Id = "it",
                    Name = WebCommonNonlocalized.ItalianLanguage,
                    TranslatedName = WebCommonLocalization.ItalianLanguageTranslated
                }
            };

            // Without tech-writer mode the 15 plain entries are returned in table order.
            if (!techWriterMode) return defaultLanguages;

            // Each language gets a pair of slots: its own entry at 2i and its variant at 2i+1, so
            // 15 languages give 30 entries. For "de" at index 3, res[6] is "de" and res[7] is
            // "de-techwriter", with the same FineObjectsCode.
            var res = new LanguageInfo[defaultLanguages.Length * 2];
            for (int i = 0; i < defaultLanguages.Length; i++)
            {
                var currentLang = defaultLanguages[i];
                res[i * 2] = currentLang;
                // The variant keeps the original FineObjectsCode and only suffixes the Id and both
                // display names.
                res[i * 2 + 1] = new LanguageInfo
                {
                    FineObjectsCode = currentLang.FineObjectsCode,
                    Id = currentLang.Id + TechWriterModificator,
                    Name = currentLang.Name + TechWriterResourceModificator,
                    TranslatedName = currentLang.TranslatedName + TechWriterResourceModificator
                };
            }

            return res;
        }

        /// <summary>
        /// Получение <see cref="LanguageInfo"/> для указанной культуры.
        /// </summary>
        /// <param name="langId">Код культуры.</param>
        /// <param name="techWriterMode">Признак режима обработки техрайтера.</param>
        public static LanguageInfo GetLanguageInfo(string langId, bool techWriterMode)
        {
            var avalibleLanguages = GetAvalibleLanguages(techWriterMode);
            // The match is ordinal and ignores case, so "EN-us" finds en-US. langId must not be
            // null, because on a miss it is dereferenced below.
            var languageInfo = avalibleLanguages.FirstOrDefault(x => x.Id.Equals(langId, StringComparison.OrdinalIgnoreCase));
            if (languageInfo == null)
            {
                // On a miss the method calls itself once with en-US. In that second call langId
                // equals the default, so a further miss takes the first entry instead of recursing
                // again.
                if (!langId.Equals(DefaultLanguageId, StringComparison.OrdinalIgnoreCase))
                    return GetLanguageInfo(DefaultLanguageId, techWriterMode);
                languageInfo = avalibleLanguages.FirstOrDefault();
            }

            return languageInfo;
        }

        /// <summary>
        /// Getting a current culture info.
        /// </summary>
        /// <returns><see cref="LanguageInfo"/> for current culture.</returns>
        public static LanguageInfo GetCurrentCultureLanguageInfo()
        {
            // The culture name must equal a table Id apart from case. "ru" resolves to Russian,
            // but "ru-RU" has no entry and resolves to en-US. Cultures set by SetRequestLanguage
            // come from table Ids, so they round-trip.
            return
                GetLanguageInfo(Thread.CurrentThread.CurrentCulture.Name, false);
        }

        /// <summary>
        /// Getting the language of the installation
        /// </summary>
        public static LanguageInfo GetInstallationLanguage()
        {
            // Stays 0 when the registry call throws. TryParse also sets it to 0 when the value is
            // missing, is not a string or is not an integer, so all these cases select
            // FineObjectsCode 0.
            var languageCode = 0;
            try
            {
                // Registry.GetValue needs the full key name, so the hive name is prefixed to the
                // relative path; String.Empty comes back when the value name is absent.
                Int32.TryParse(Registry.GetValue(Registry.LocalMachine.Name + FineObjectsInFlexiRegistryPath, FineObjectsLanguageKey, String.Empty) as string, out languageCode);
            }
            catch
            {
            }

            var avalibleLanguages = GetAvalibleLanguages(false);
            // Only the plain table is searched; an unknown code such as 4 falls back to element 0,
            // en-US.
            var languageInfo = avalibleLanguages.FirstOrDefault(l => l.FineObjectsCode == languageCode);
            if (languageInfo == null)
            {
                return avalibleLanguages[0];
            }

            return languageInfo;
        }

        /// <summary>
        /// Получение текущей установленной культуры.
        /// </summary>
        /// <param name="httpContent">Контекст Http-запроса.</param>
        /// <param name="techWriterMode">Признак режима обработки техрайтера.</param>
        /// <returns><see cref="LanguageInfo"/> для сессии запроса.</returns>
        public static LanguageInfo GetCurrentLanguage(HttpContextBase httpContent, bool techWriterMode)
        {
            if (httpContent == null) throw new ArgumentNullException("httpContent");

            var langCookie = httpContent.Request.Cookies[LanguageCookieName];
            if (langCookie != null)
            {
                var langId = langCookie.Value;
                // Here the Id is compared case-sensitively, unlike in GetLanguageInfo, and a miss
                // yields the installation language rather than en-US. With techWriterMode false, a
                // stored "de-techwriter" cookie therefore also yields the installation language.
                return GetAvalibleLanguages(techWriterMode).FirstOrDefault(l => l.Id == langId)
                                                        ?? GetInstallationLanguage();
            }

            // With no cookie yet, as on a first visit, the registry language is used.
            return GetInstallationLanguage();
        }

        /// <summary>
        /// Установка конкретной культуры.
        /// </summary>
        /// <param name="httpContent">Контекст Http-запроса.</param>
        /// <param name="langInfo">Информация о культуре.</param>
        /// <param name="secureSsl">Установка флага безопасного SSL-соединения.</param>
        public static void SetCurrentLanguage(HttpContextBase httpContent, LanguageInfo langInfo, bool secureSsl)
        {
            if (httpContent == null)
                throw new ArgumentNullException("httpContent");

            // The thread culture changes at once for the rest of this request. The cookie only
            // matters when the browser sends it back on later requests.
            SetRequestLanguage(langInfo);
            // The cookie expires one year from local server time. HttpOnly is false, which leaves
            // the value readable by client script. Secure follows secureSsl and, when true, limits
            // sending to HTTPS.
            httpContent.Response.Cookies.Add(
                new HttpCookie(LanguageCookieName, langInfo.Id)
                {
                    Expires = DateTime.Now.AddYears(1),
                    Secure = secureSsl,
                    HttpOnly = false
                });
        }

        /// <summary>
        /// Установка текущей культуры для потока выполнения запроса.
        /// </summary>
        /// <param name="lang">Информация о культуре.</param>
        public static void SetRequestLanguage(LanguageInfo lang)
        {
           var langId = lang.Id;

            // Tech-writer Ids are not culture names, so the suffix is removed first:
            // "pt-BR-techwriter" becomes "pt-BR". CultureInfo.GetCultureInfo throws
            // CultureNotFoundException for a name it does not know.
            if (IsTechWriterMode(lang))
                langId = langId.Replace(TechWriterModificator, "");
            SetRequestLanguage(CultureInfo.GetCultureInfo(langId));
        }

        /// <summary>
        /// Получить текущую культуру для потока выполнения запроса.
        /// </summary>
        public static CultureInfo GetRequestLanguage()
        {
            return Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Установка текущей культуры для потока выполнения запроса.
        /// </summary>
        /// <param name="cultureInfo"><see cref="CultureInfo"/> для установки.</param>
        public static void SetRequestLanguage(CultureInfo cultureInfo)
        {
            // CurrentCulture drives the formatting of numbers and dates, and CurrentUICulture
            // decides which resource strings load. GetRequestLanguage reads back only
            // CurrentCulture.
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            Thread.CurrentThread.CurrentUICulture = cultureInfo;
        }

        /// <summary>
        /// Проверка режима обработки техрайтера.
        /// </summary>
        public static bool IsTechWriterMode(this LanguageInfo lang)
        {
            // This is a case-sensitive substring test, so it is true for any Id that contains
            // "-techwriter", not only at the end.
            return lang.Id.Contains(TechWriterModificator);
        }
    }
}
