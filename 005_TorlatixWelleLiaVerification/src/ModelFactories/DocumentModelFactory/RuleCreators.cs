/*
 * Turns template-scheme rule definitions and field formats into verification rule objects and
 * gives each new rule a sequential Id from one counter per instance. Rule-definition creators
 * check that their sub-definition exists, then pass through FillPredefinedSimpleInfo or
 * FillCustomSimpleInfo, which call FillCommonSimpleInfo and then FillBasicInfo for the shared
 * metadata. Format-based creators use CreateDummyFormatError instead, which binds the rule to the
 * single field at the given path. Allowed-value rules either Base64-encode their value lists or
 * rewrite the template regular expression into explicit letter ranges anchored to the whole value.
 */
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TemplateScheme = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using DatabaseCheckRuleField = Torlatix.WelleLia.Verification.Models.Document.Rules.DatabaseCheckRuleField;
using ScriptRuleField = Torlatix.WelleLia.Verification.Models.Document.Rules.ScriptRuleField;
using DateComponentsOrder = Torlatix.WelleLia.Verification.Models.Document.Validators.DateComponentsOrder;
using CheckSumRule = Torlatix.WelleLia.Verification.Models.Document.Rules.CheckSumRule;
using CompareFieldsRule = Torlatix.WelleLia.Verification.Models.Document.Rules.CompareFieldsRule;
using DatabaseCheckRule = Torlatix.WelleLia.Verification.Models.Document.Rules.DatabaseCheckRule;
using MergeFieldsRule = Torlatix.WelleLia.Verification.Models.Document.Rules.MergeFieldsRule;
using NumberCompareRule = Torlatix.WelleLia.Verification.Models.Document.Rules.NumberCompareRule;
using ScriptRule = Torlatix.WelleLia.Verification.Models.Document.Rules.ScriptRule;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    /// <summary>
    /// Holds mutable state in _rulesNumerator, so the order of creator calls on one instance
    /// decides which Id each rule gets.
    /// </summary>
    public class RuleCreators : IRuleCreators
    {
        /// <summary>
        /// The letter sets are built from the range constants below: English, Cyrillic, and the
        /// German umlauts plus ß. Inside a regex character class they expand to explicit ranges
        /// such as A-Z.
        /// </summary>
        private static readonly string UpperLetters = UpperLettersEn + UpperLettersRu + UpperLettersGe;
        /// <summary>
        /// Lowercasing the range text also lowercases both range ends, so "A-Z" becomes "a-z" and
        /// stays a valid range.
        /// </summary>
        private static readonly string LowerLetters = UpperLetters.ToLower();
        private static readonly string Letters = UpperLetters + LowerLetters;

        private const string NumsRange = "0-9";
        private const string UpperLettersEn = "A-Z";
        private const string UpperLettersRu = "А-Я";
        private const string UpperLettersGe = "ÄÖÜß";
        /// <summary>
        /// Incremented before each use, so the first rule built by an instance gets Id 1 and later
        /// rules follow in call order.
        /// </summary>
        private int _rulesNumerator;

        private const string ErrorRuleDefIsBroken = "Rule definition is broken";

        public RuleCreators()
        {
            _rulesNumerator = 0;
        }

        public RuleBase CreateCompareFieldsRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            if (ruleDef.CompareFieldsRule == null)
            {
                throw new InvalidOperationException(ErrorRuleDefIsBroken);
            }

            // CompareFieldsRule needs the field list and the main parent path, so it goes through
            // the predefined-field helper before its own flags are copied.
            var resultRule = FillPredefinedSimpleInfo<CompareFieldsRule>(ruleDef, ruleDef.CompareFieldsRule.Field, currentPath);
            resultRule.CompareSortDirection = ruleDef.CompareFieldsRule.CompareSortDirection;
            resultRule.ExactCompare = ruleDef.CompareFieldsRule.ExactCompare;
            return resultRule;
        }

        public RuleBase CreateNumberCompareRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            if (ruleDef.NumberCompareRule == null)
            {
                throw new InvalidOperationException(ErrorRuleDefIsBroken);
            }

            var resultRule = FillPredefinedSimpleInfo<NumberCompareRule>(ruleDef, ruleDef.NumberCompareRule.Field, currentPath);
            // Only the RecognizeCopecks flag is copied; fields and the common parent path come
            // from the shared helper.
            resultRule.RecognizeCopecks = ruleDef.NumberCompareRule.RecognizeCopecks;
            return resultRule;
        }

        public RuleBase CreateMergeFieldsRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            if (ruleDef.MergeFieldsRule == null)
            {
                throw new InvalidOperationException(ErrorRuleDefIsBroken);
            }

            var resultRule = FillPredefinedSimpleInfo<MergeFieldsRule>(ruleDef, ruleDef.MergeFieldsRule.Field, currentPath);
            resultRule.IncludeSeparator = ruleDef.MergeFieldsRule.IncludeSeparator;
            // Separator is copied as it is, whatever IncludeSeparator says; the rule decides
            // whether to use it.
            resultRule.Separator = ruleDef.MergeFieldsRule.Separator;
            return resultRule;
        }

        public RuleBase CreateScriptRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            // Reads ruleDef.ScriptRule directly. The custom helper keeps each field's IsReadOnly
            // flag, which the predefined path drops.
            var resultRule = FillCustomSimpleInfo<ScriptRule>(ruleDef, ruleDef.ScriptRule.Field, currentPath);
            return resultRule;
        }

        public RuleBase CreateCalcSumRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            if (ruleDef.WelleLiaRulesCalcSumRule == null)
            {
                throw new InvalidOperationException(ErrorRuleDefIsBroken);
            }

            // The source is the WelleLiaRulesCalcSumRule property of the definition, and only
            // TwoNonZeroFields is copied beyond the shared field data.
            var resultRule = FillPredefinedSimpleInfo<CalcSumRule>(ruleDef, ruleDef.WelleLiaRulesCalcSumRule.Field, currentPath);
            resultRule.TwoNonZeroFields = ruleDef.WelleLiaRulesCalcSumRule.TwoNonZeroFields;
            return resultRule;
        }

        public RuleBase CreateCheckSumRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            if (ruleDef.CheckSumRule == null)
            {
                throw new InvalidOperationException(ErrorRuleDefIsBroken);
            }

            // All five CheckSumRule settings, including Precision and ComparingValue, are copied
            // unchanged; no range checks happen here.
            var resultRule = FillPredefinedSimpleInfo<CheckSumRule>(ruleDef, ruleDef.CheckSumRule.Field, currentPath);
            resultRule.CompareWithNumber = ruleDef.CheckSumRule.CompareWithNumber;
            resultRule.CanVerifyFields = ruleDef.CheckSumRule.CanVerifyFields;
            resultRule.NonzeroItems = ruleDef.CheckSumRule.NonzeroItems;
            resultRule.ComparingValue = ruleDef.CheckSumRule.ComparingValue;
            resultRule.Precision = ruleDef.CheckSumRule.Precision;
            return resultRule;
        }

        public RuleBase CreateDatabaseRule(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            if (ruleDef.DataBaseCheckRule == null)
            {
                throw new InvalidOperationException(ErrorRuleDefIsBroken);
            }

            // Stays null when the definition has no field list, so the record-id branch and the
            // empty-array fallback below both have to handle null.
            var outFields = ruleDef.DataBaseCheckRule.Field
                ?.Select(f => ConvertDbCheckField(f, false));

            // The record-id field is converted with isRecord true, which marks it apart from the
            // ordinary fields that were converted with false.
            if (ruleDef.DataBaseCheckRule.RecordIdField != null)
            {
                var additionalData = new[]
                {
                    ConvertDbCheckField(ruleDef.DataBaseCheckRule.RecordIdField, true),
                };

                // If there are no ordinary fields, the record-id field becomes the only entry.
                // Union runs lazily and is only evaluated by ToArray further down.
                outFields = outFields?.Union(additionalData) ?? additionalData;
            }

            // Neither a field list nor a record-id field gives an empty Fields array rather than
            // null.
            if (outFields == null)
            {
                outFields = new DatabaseCheckRuleField[0];
            }

            // Uses FillBasicInfo directly, so database rules get no MainParentPath, unlike the
            // simple rules.
            var resultRule = FillBasicInfo<DatabaseCheckRule>(ruleDef, currentPath);
            resultRule.Fields = outFields.ToArray();
            resultRule.IgnoreIfAllFieldsEmpty = ruleDef.DataBaseCheckRule.IgnoreEmptyFields;
            // DataSourceName comes from the top-level rule definition, not from DataBaseCheckRule.
            resultRule.DataSourceName = ruleDef.DataSourceName;

            return resultRule;
        }

        public RuleBase CreateKeyFieldRule(SectionDef[] sections)
        {
            // Fewer than two sections gives null, so callers must expect no rule to come back.
            if (sections == null || sections.Length < 2)
            {
                return null;
            }

            // Sections with a null or empty KeyField are dropped. For key fields ["1\2", "",
            // "3\4"] two keys remain and the rule is built.
            var keys = sections
                .Select(s => s.KeyField)
                .Where(k => !string.IsNullOrEmpty(k))
                .ToArray();

            if (keys.Length < 2)
            {
                return null;
            }

            // The counter is advanced only once the rule is sure to be built, so a null return
            // uses no Id. The key itself serves as both the alias and the field path, and the rule
            // has no FieldIdTemplatePath.
            var result = new KeyFieldRule
            {
                Id = ++_rulesNumerator,
                RuleName = nameof(KeyFieldRule),
                IsError = true,
                IsEnabled = true,
                Fields = keys.Select(k => new RuleField
                {
                    Alias = k,
                    FieldIdPath = k
                }).ToArray()
            };
            return result;
        }

        public RuleBase CreateCannotBeEmptyRule(string[] currentPath)
        {
            // Uses the helper's default isError of true, so an empty required value is always
            // reported as an error.
            return CreateDummyFormatError<RequiredTextValueRule>(currentPath);
        }

        public RuleBase CreateNumberNormalizationRule(NumberNormalizationFormat numberNormalizationFormat, string[] currentPath)
        {
            // Normalization rules are built with isError false, so they are never reported as
            // errors.
            var result = CreateDummyFormatError<NumberNormalizationRule>(currentPath, false);

            result.MinNumberOfDigitsAfterDecimal = numberNormalizationFormat.MinNumberOfDigitsAfterDecimal;
            result.MinNumberOfDigitsInIntegerPart = numberNormalizationFormat.MinNumberOfDigitsInIntegerPart;
            result.MaxNumberOfDigitsAfterDecimal = numberNormalizationFormat.MaxNumberOfDigitsAfterDecimal;
            result.DecimalSymbol = numberNormalizationFormat.DecimalSymbol;
            result.DigitGroupingSymbol = numberNormalizationFormat.DigitGroupingSymbol;
            result.UseBracketsForNegativeValue = numberNormalizationFormat.UseBracketsForNegativeValue;
            // Both enum casts map by numeric value, so the template and model enums must keep
            // matching underlying values.
            result.GroupingStyle = (DigitsGroupingStyle)numberNormalizationFormat.GroupingStyle;
            result.ComponentsOrder = (CurrencyComponentsOrder)numberNormalizationFormat.ComponentsOrder;

            return result;
        }

        public RuleBase CreateMaxTextLengthRule(TextFormat textFormat, string[] currentPath, bool isError)
        {
            var result = CreateDummyFormatError<MaxTextLengthRule>(currentPath, isError);

            // MaxLength is copied as it is; no bound is checked here.
            result.MaxLength = textFormat.MaxLength;

            return result;
        }

        public RuleBase CreateAllowedValueRule(TextFormat textFormat, string[] currentPath, bool isError, bool ignoreEmptyValue)
        {
            var result = CreateDummyFormatError<AllowedValueRule>(currentPath, isError);

            result.IgnoreEmptyValue = ignoreEmptyValue;

            // A non-empty regular expression takes precedence: the allowed-value list and the
            // dataset settings are ignored in that case.
            if (string.IsNullOrEmpty(textFormat.RegularExpression))
            {
                result.CheckType = ValueCheckType.Values;
                // Each allowed value is stored as UTF-8 Base64, for example "Yes" becomes "WWVz".
                // A null AllowedValues leaves Values null.
                result.Values = textFormat.AllowedValues
                    ?.Select(ConvertToBase64).ToArray();

                // An external source is attached only when both the dataset name and the column
                // are set.
                if (!string.IsNullOrEmpty(textFormat.DatasetName) && !string.IsNullOrEmpty(textFormat.DatasetField))
                {
                    result.ExternalSource = new ExternalSource
                    {
                        DatasetName = textFormat.DatasetName,
                        DatasetColumn = textFormat.DatasetField
                    };
                }

            }
            else
            {
                result.CheckType = ValueCheckType.Regexp;
                result.RegularExpression = FixRegExp(textFormat.RegularExpression);
                // When there is no description, or it is only whitespace, the raw template
                // expression is shown, not the rewritten one.
                result.RegularExpressionDescription = string.IsNullOrWhiteSpace(textFormat.RegularExpressionDescription)
                    ? textFormat.RegularExpression : textFormat.RegularExpressionDescription;
            }

            return result;
        }

        //Converts template RegExp to "JS RegExp"
        private static string FixRegExp(string srcRegExp)
        {
            if (string.IsNullOrEmpty(srcRegExp))
            {
                return srcRegExp;
            }

            // Each Unicode letter class is replaced with the explicit ranges from the fields.
            // Example: "[\p{Lu}0-9]{2}" becomes "[A-ZА-ЯÄÖÜß0-9]{2}" because the token is inside
            // brackets.
            if (srcRegExp.Contains(@"\p{Lu}"))
            {
                srcRegExp = ReplaceClassToken(srcRegExp, @"\p{Lu}", UpperLetters);
            }

            if (srcRegExp.Contains(@"\p{Ll}"))
            {
                srcRegExp = ReplaceClassToken(srcRegExp, @"\p{Ll}", LowerLetters);
            }

            if (srcRegExp.Contains(@"\p{L}"))
            {
                srcRegExp = ReplaceClassToken(srcRegExp, @"\p{L}", Letters);
            }

            // \w is widened to all three alphabets plus digits. Unlike the Unicode classes, it
            // adds no underscore.
            if (srcRegExp.Contains(@"\w"))
            {
                srcRegExp = ReplaceClassToken(srcRegExp, @"\w", Letters + NumsRange);
            }

            // An escaped caret at the start of a class is turned into class negation, so "[\^abc]"
            // becomes "[^abc]".
            if (srcRegExp.Contains("[\\^"))
            {
                srcRegExp = srcRegExp.Replace("[\\^", "[^");
            }

            // Anchoring with a wrapping group makes the pattern match only the whole value. The
            // example above ends as "^([A-ZА-ЯÄÖÜß0-9]{2})$".
            return $"^({srcRegExp})$";
        }

        // Inside square brackets the token becomes the bare range; outside, a bracketed group.
        private static string ReplaceClassToken(string src, string token, string range)
        {
            var sb = new StringBuilder();
            var inClass = false;
            for (var i = 0; i < src.Length; i++)
            {
                // The token is checked before escape handling, so a backslash that starts the
                // token is consumed here and not by the escape branch.
                if (string.CompareOrdinal(src, i, token, 0, token.Length) == 0)
                {
                    // Outside a class the range needs its own brackets and group, for example \w+
                    // becomes "([A-Z...0-9])+". Inside a class only the bare range text is
                    // inserted.
                    sb.Append(inClass ? range : "([" + range + "])");
                    // Moves past the rest of the token; the loop's own increment steps over its
                    // last character.
                    i += token.Length - 1;
                    continue;
                }

                var c = src[i];
                // An escaped character is copied as a pair. This way "\\w" stays a literal
                // backslash followed by w, and "\[" or "\]" does not change the inClass state.
                if (c == '\\' && i + 1 < src.Length)
                {
                    sb.Append(c).Append(src[i + 1]);
                    i++;
                    continue;
                }

                // Tracks bracket depth only as on or off, which decides whether a token gets its
                // own brackets.
                if (c == '[')
                {
                    inClass = true;
                }
                else if (c == ']')
                {
                    inClass = false;
                }

                sb.Append(c);
            }

            return sb.ToString();
        }

        public RuleBase CreateMinSelectValuesRule(string[] currentPath, bool isError)
        {
            // The rule carries nothing but the field path; no minimum count is copied from the
            // format.
            return CreateDummyFormatError<MinSelectValuesRule>(currentPath, isError);
        }

        public RuleBase CreateMaxSelectValuesRule(ChoiceFormat choiceFormat, string[] currentPath, bool isError)
        {
            var result = CreateDummyFormatError<MaxSelectValuesRule>(currentPath, isError);
            // MaxSelected is copied as it is; no bound is checked.
            result.MaxSelectedCount = choiceFormat.MaxSelected;
            return result;
        }

        public RuleBase CreateDateTimeNormalizationRule(DateTimeNormalizationFormat dateTimeNormalizationFormat, string[] currentPath)
        {
            // Built with isError false, like number normalization. The twenty format flags below
            // are copied one for one.
            var result = CreateDummyFormatError<DateTimeNormalizationRule>(currentPath, false);
            result.HasYear = dateTimeNormalizationFormat.HasYear;
            result.HasMonth = dateTimeNormalizationFormat.HasMonth;
            result.HasDay = dateTimeNormalizationFormat.HasDay;
            result.HasDayOfWeek = dateTimeNormalizationFormat.HasDayOfWeek;
            result.FourDigitsYear = dateTimeNormalizationFormat.FourDigitsYear;
            result.MonthByName = dateTimeNormalizationFormat.MonthByName;
            result.TwoDigitsOrFullNameMonth = dateTimeNormalizationFormat.TwoDigitsOrFullNameMonth;
            result.TwoDigitsDay = dateTimeNormalizationFormat.TwoDigitsDay;
            result.HasMonthPrefix = dateTimeNormalizationFormat.HasMonthPrefix;
            result.HasYearPrefix = dateTimeNormalizationFormat.HasYearPrefix;
            result.HasDayPostfix = dateTimeNormalizationFormat.HasDayPostfix;
            result.HasHours = dateTimeNormalizationFormat.HasHours;
            result.HasMinutes = dateTimeNormalizationFormat.HasMinutes;
            result.HasSeconds = dateTimeNormalizationFormat.HasSeconds;
            result.HasAmPmSuffix = dateTimeNormalizationFormat.HasAmPmSuffix;
            result.TwentyFourHours = dateTimeNormalizationFormat.TwentyFourHours;
            result.TwoDigitsHours = dateTimeNormalizationFormat.TwoDigitsHours;
            // The enum cast maps by numeric value, as in number normalization.
            result.DateComponentsOrder = (DateComponentsOrder)dateTimeNormalizationFormat.DateComponentsOrder;
            result.DateDelimiter = dateTimeNormalizationFormat.DateDelimiter;
            result.TimeDelimiter = dateTimeNormalizationFormat.TimeDelimiter;

            return result;
        }

        /// <param name="currentPath">format: a\b\c</param>
        private T FillPredefinedSimpleInfo<T>(RuleDef template, CommonRuleField[] fields, IEnumerable<string> currentPath) where T : SimpleRule, new()
        {
            var resultRule = FillCommonSimpleInfo<T>(template, fields, currentPath);
            // Fields that are null give a null Fields array. The MainParentPath set just before is
            // then an empty string.
            resultRule.Fields = fields?.Select(fr => new RuleField
            {
                FieldIdPath = fr.TemplateNodeRef,
                Alias = fr.AliasName
            }).ToArray();
            return resultRule;
        }

        private T FillCustomSimpleInfo<T>(RuleDef template, TemplateScheme.ScriptRuleField[] fields, IEnumerable<string> currentPath) where T : SimpleRule, new()
        {
            var resultRule = FillCommonSimpleInfo<T>(template, fields, currentPath);

            // Builds ScriptRuleField entries, which keep IsReadOnly and replace the plain fields
            // set by the shared helper.
            resultRule.Fields = fields?.Select(fr => new ScriptRuleField
            {
                FieldIdPath = fr.TemplateNodeRef,
                Alias = fr.AliasName,
                IsReadOnly = fr.IsReadOnly
            }).ToArray();
            return resultRule;
        }

        /// <param name="currentPath">format: a\b\c</param>
        private T FillCommonSimpleInfo<T>(RuleDef template, CommonRuleField[] fields, IEnumerable<string> currentPath) where T : SimpleRule, new()
        {
            var resultRule = FillBasicInfo<T>(template, currentPath);
            // The parent path is the longest common prefix of the referenced field paths, not the
            // currentPath argument.
            resultRule.MainParentPath = GetMainParentPath(fields);
            return resultRule;
        }

        /// <summary>
        /// Each TemplateNodeRef is a backslash-separated list of integers. The result is the
        /// longest run of leading segments that all fields share.
        /// </summary>
        private string GetMainParentPath(CommonRuleField[] fields)
        {
            // int.Parse throws FormatException on any segment that is not a number, including the
            // empty segment left by a trailing backslash. A null field or reference becomes an
            // empty array, which makes the common prefix empty.
            var splittedPaths = fields?.Select(x => x?.TemplateNodeRef?.Split('\\').Select(int.Parse).ToArray() ?? new int[0]).ToArray() ?? new int[0][];
            var list = new List<int>();
            if (splittedPaths == null || splittedPaths.Length == 0)
            {
                return string.Join("\\", list);
            }

            // Example: "1\2\5" and "1\2\7\3" give "1\2". A single field gives its whole path, and
            // no fields give "".
            for (var i = 0; i < splittedPaths[0].Length; i++)
            {
                var curVal = splittedPaths[0][i];
                var isCommonParent = true;
                for (var index = 1; index < splittedPaths.Length; index++)
                {
                    // A shorter path ends the prefix at its own length, so "1\2" and "1\2\3" give
                    // "1\2".
                    if (splittedPaths[index].Length <= i || splittedPaths[index][i] != curVal)
                    {
                        isCommonParent = false;
                        break;
                    }
                }
                if (!isCommonParent)
                {
                    break;
                }
                list.Add(curVal);
            }

            return string.Join("\\", list);
        }

        private T FillBasicInfo<T>(RuleDef template, IEnumerable<string> currentPath) where T : RuleBase, new()
        {
            // A null currentPath leaves FieldIdTemplatePath null instead of throwing. OriginalId
            // keeps the template's own id next to the new sequential Id.
            var resultRule = new T
            {
                Id = ++_rulesNumerator,
                FieldIdTemplatePath = currentPath == null ? null : string.Join(@"\", currentPath),
                RuleName = template.Name,
                IsError = template.IsSeverityError,
                ShowRuleNameInErrorMessage = template.ShowRuleNameInErrorMessage,
                IsEnabled = template.IsEnabled,
                OriginalId = template.Id,
                ApplyCondition = template.ApplyCondition == null ? null : new RuleApplyCondition
                {
                    Type = (RuleConditionType)template.ApplyCondition.Type,
                    Values = template.ApplyCondition.Values,
                    FieldIdTemplatePath = template.ApplyCondition.Field,
                }
            };

            return resultRule;
        }

        private static DatabaseCheckRuleField ConvertDbCheckField(TemplateScheme.DatabaseCheckRuleField f, bool isRecord)
        {
            // PasteStrategy is None unless EnterValueFromDB is set; then OnlyIfFieldIsEmpty
            // chooses PasteIfEmpty over PasteOnlyResult. SearchIfFieldEmpty is the inverse of the
            // template's DoNotSearch flag.
            return new DatabaseCheckRuleField
            {
                Alias = f.DatabaseAlias,
                FieldIdPath = f.DocumentDefinitionField,
                IsRecordField = isRecord,
                PasteStrategy = f.EnterValueFromDB
                    ? (f.OnlyIfFieldIsEmpty ? PasteStrategy.PasteIfEmpty : PasteStrategy.PasteOnlyResult)
                    : PasteStrategy.None,
                AllowEmptyValueInDb = f.AllowEmptyValueInDB,
                CheckAgainstDb = f.CheckAgainstDB,
                ShouldSearch = f.ShouldSearch,
                IsFuzzySearch = f.IsFuzzySearch,
                SearchIfFieldEmpty = !f.DoNotSearchIfFieldIsEmpty,
            };
        }

        /// <summary>
        /// Binds the rule to exactly one field: the template path, the main parent path and the
        /// single field path are all the same joined path. No RuleName is set.
        /// </summary>
        private T CreateDummyFormatError<T>(IEnumerable<string> currentPath, bool isError = true) where T : SimpleRule, new()
        {
            // There is no null guard here, unlike FillBasicInfo, so a null currentPath makes
            // string.Join throw ArgumentNullException.
            var fieldPath = string.Join(@"\", currentPath);
            var result = new T
            {
                Id = ++_rulesNumerator,
                IsEnabled = true,
                IsError = isError,
                FieldIdTemplatePath = fieldPath,
                MainParentPath = fieldPath,
                Fields = new[]
                {
                    new RuleField {FieldIdPath = fieldPath}
                }
            };
            return result;
        }

        private string ConvertToBase64(string value)
        {
            // Null and empty values are returned unchanged, so they still compare as empty after
            // encoding.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var encoding = Encoding.UTF8;

            return Convert.ToBase64String(encoding.GetBytes(value));
        }
    }
}
