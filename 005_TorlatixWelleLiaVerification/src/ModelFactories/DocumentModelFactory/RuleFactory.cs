/*
 * Turns template definitions into verification rule objects, and hands the actual construction to
 * the injected rule creators. CreateFormat reads a field's value definition and gathers rules from
 * its text, choice, basic-value, number-normalization and date-time-normalization parts, in that
 * order, merging each non-null group with LINQ Union. Create maps a rule definition's class name
 * to one creator method and turns any failure into a logged null. CreateKeyFieldRule passes
 * sections straight through to the creators. Each private helper returns null when its part of the
 * definition is absent, which is how CreateFormat skips that group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using NLog;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class RuleFactory : IRuleFactory
    {
        /// <summary>
        /// Source of every rule instance this factory returns; the factory only decides which
        /// creator to call and with which arguments.
        /// </summary>
        private readonly IRuleCreators _ruleCreators;

        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Format pattern for the exception raised in Create; {0} receives the unmatched ClassName.
        /// </summary>
        private const string ErrorUnknownRuleName = "Unknown rule class name '{0}'";

        public RuleFactory(IRuleCreators ruleCreators)
        {
            _ruleCreators = ruleCreators;
        }

        public RuleBase[] CreateFormat(FieldValueDef valueDef, IEnumerable<string> currentPath)
        {
            // Materialises the path once, so each helper receives a string[] and its own "as
            // string[]" check skips another copy.
            var path = currentPath as string[] ?? currentPath.ToArray();
            // Findings are errors by default: isError is false only when BasicValueInfo exists and
            // TreatErrorsAsWarnings is true, so a null valueDef or BasicValueInfo yields true.
            var isError = !(valueDef?.BasicValueInfo?.TreatErrorsAsWarnings ?? false);
            // The fourth argument is true only when BasicValueInfo exists with CanBeEmpty false,
            // because a missing flag defaults to true before negation; it arrives as
            // ignoreEmptyValue for the allowed-value rule.
            var formats = CreateTextFormat(valueDef?.TextFormat, path, !(valueDef?.BasicValueInfo?.TreatErrorsAsWarnings ?? false),
                !(valueDef?.BasicValueInfo?.CanBeEmpty ?? true));

            var choiceFormat = CreateChoiceFormat(valueDef?.ChoiceFormat, path, isError);
            if (choiceFormat != null)
                formats = formats != null ? formats.Union(choiceFormat) : choiceFormat;

            var basicValueFormat = CreateBasicValueFormat(valueDef?.BasicValueInfo, path);
            if (basicValueFormat != null)
                formats = formats != null ? formats.Union(basicValueFormat) : basicValueFormat;

            var numberNormalizationFormat = CreateNumberNormalizationFormat(valueDef?.NumberNormalizationFormat, path);
            if (numberNormalizationFormat != null)
                formats = formats != null ? formats.Union(numberNormalizationFormat) : numberNormalizationFormat;

            var dateTimeNormalizationFormat = CreateDateTimeNormalizationFormat(valueDef?.DateTimeNormalizationFormat, path);
            if (dateTimeNormalizationFormat != null)
                formats = formats != null ? formats.Union(dateTimeNormalizationFormat) : dateTimeNormalizationFormat;

            // The result is null when every part is missing. A present TextFormat or ChoiceFormat
            // that triggers no rule still contributes an empty list, which gives an empty array
            // rather than null.
            return formats?.ToArray();
        }

        public RuleBase Create(RuleDef ruleDef, IEnumerable<string> currentPath)
        {
            // A null definition yields null without logging; every other failure is handled by the
            // catch below.
            if (ruleDef == null) return null;
            try
            {
                // Matching is exact and case-sensitive. CalcSumRule is the only name expected with
                // its namespace prefix, so a bare "CalcSumRule" falls to default.
                switch (ruleDef.ClassName)
                {
                    case "DataBaseCheckRule":
                        return _ruleCreators.CreateDatabaseRule(ruleDef, currentPath);
                    case "CompareFieldsRule":
                        return _ruleCreators.CreateCompareFieldsRule(ruleDef, currentPath);
                    case "NumberCompareRule":
                        return _ruleCreators.CreateNumberCompareRule(ruleDef , currentPath);
                    case "MergeFieldsRule":
                        return _ruleCreators.CreateMergeFieldsRule(ruleDef, currentPath);
                    case "ScriptRule":
                        return _ruleCreators.CreateScriptRule(ruleDef, currentPath);
                    case "CheckSumRule":
                        return _ruleCreators.CreateCheckSumRule(ruleDef, currentPath);
                    case "WelleLia.Rules.CalcSumRule":
                        return _ruleCreators.CreateCalcSumRule(ruleDef, currentPath);
                    default:
                        // Also reached when ClassName is null, since no case matches null.
                        throw new InvalidOperationException(String.Format(ErrorUnknownRuleName, ruleDef.ClassName));
                }
            }
            catch (Exception e)
            {
                // Unknown names and exceptions from any creator are logged and swallowed, so
                // callers get null as "no rule" and never see the exception.
                Logger.Error(e);
                return null;
            }
        }

        public RuleBase CreateKeyFieldRule(SectionDef[] sections)
        {
            return _ruleCreators.CreateKeyFieldRule(sections);
        }

        private IEnumerable<RuleBase> CreateBasicValueFormat(BasicValueInfo basicValueInfo, IEnumerable<string> currentPath)
        {
            if (basicValueInfo == null) return null;
            var path = currentPath as string[] ?? currentPath.ToArray();
  
            // Only Text, Currency, DateTime and Number fields get a not-empty rule, and only when
            // CanBeEmpty is false; any other type returns null even when CanBeEmpty is false.
            if ((basicValueInfo.Type == FieldDataType.Text || basicValueInfo.Type == FieldDataType.Currency ||
                    basicValueInfo.Type == FieldDataType.DateTime || basicValueInfo.Type == FieldDataType.Number) && !basicValueInfo.CanBeEmpty)
                    return new [] {_ruleCreators.CreateCannotBeEmptyRule(path)};
                  
            return null;
        }

        private IEnumerable<RuleBase> CreateNumberNormalizationFormat(NumberNormalizationFormat numberNormalizationFormat, IEnumerable<string> currentPath)
        {
            if (numberNormalizationFormat == null) return null;
            var path = currentPath as string[] ?? currentPath.ToArray();

            // Any non-null format produces exactly one rule, and the creator interprets its
            // settings.
            return new[] { _ruleCreators.CreateNumberNormalizationRule(numberNormalizationFormat, path) };
        }

        private IEnumerable<RuleBase> CreateDateTimeNormalizationFormat(DateTimeNormalizationFormat dateTimeNormalizationFormat, IEnumerable<string> currentPath)
        {
            if (dateTimeNormalizationFormat == null) return null;
            var path = currentPath as string[] ?? currentPath.ToArray();

            return new[] { _ruleCreators.CreateDateTimeNormalizationRule(dateTimeNormalizationFormat, path) };
        }

        private IEnumerable<RuleBase> CreateTextFormat(TextFormat textFormat, IEnumerable<string> currentPath, bool isError, bool ignoreEmptyValue)
        {
            if (textFormat == null) return null;

            var rules = new List<RuleBase>();
            var path = currentPath as string[] ?? currentPath.ToArray();

            // A MaxLength of zero or less adds no length rule.
            if (textFormat.MaxLength > 0)
                rules.Add(_ruleCreators.CreateMaxTextLengthRule(textFormat, path, isError));

            // One allowed-value rule covers all three sources. A dataset counts only when both
            // DatasetName and DatasetField are non-empty, so a name without a field adds nothing
            // unless AllowedValues or RegularExpression is also set.
            if (textFormat.AllowedValues != null 
                || !string.IsNullOrEmpty(textFormat.RegularExpression) 
                || (!string.IsNullOrEmpty(textFormat.DatasetName) && !string.IsNullOrEmpty(textFormat.DatasetField)))
                rules.Add(_ruleCreators.CreateAllowedValueRule(textFormat, path, isError, ignoreEmptyValue));

            return rules;
        }

        private IEnumerable<RuleBase> CreateChoiceFormat(ChoiceFormat choiceFormat, IEnumerable<string> currentPath, bool isError)
        {
            if (choiceFormat == null) return null;

            var rules = new List<RuleBase>();
            var path = currentPath as string[] ?? currentPath.ToArray();

            // The minimum rule receives only the path, not choiceFormat; a MinSelected of 0 adds
            // no rule, and likewise MaxSelected below.
            if (choiceFormat.MinSelected > 0)
                rules.Add(_ruleCreators.CreateMinSelectValuesRule(path, isError));

            if (choiceFormat.MaxSelected > 0)
                rules.Add(_ruleCreators.CreateMaxSelectValuesRule(choiceFormat, path, isError));

            return rules;
        }
    }
}
