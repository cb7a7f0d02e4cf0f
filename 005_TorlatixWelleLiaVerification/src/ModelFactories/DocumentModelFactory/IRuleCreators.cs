/*
 * Declares one creator per rule kind. Rules defined in the template are built from a RuleDef and
 * the path of the field that owns them. Format rules are built from a format settings object and a
 * path array. The key-field rule is built from section definitions.
 */
using System.Collections.Generic;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Section = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.SectionDef;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public interface IRuleCreators
    {
        /// <summary>
        /// The RuleDef-based creators take the path as IEnumerable&lt;string&gt;; the format
        /// creators below take string[].
        /// </summary>
        RuleBase CreateCompareFieldsRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        RuleBase CreateNumberCompareRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        RuleBase CreateMergeFieldsRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        RuleBase CreateScriptRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        RuleBase CreateCalcSumRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        RuleBase CreateCheckSumRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        RuleBase CreateDatabaseRule(RuleDef ruleDef, IEnumerable<string> currentPath);
        /// <summary>
        /// Section aliases TemplateScheme.SectionDef; this creator takes sections and no path.
        /// </summary>
        RuleBase CreateKeyFieldRule(Section[] sections);
        RuleBase CreateCannotBeEmptyRule(string[] currentPath);
        RuleBase CreateNumberNormalizationRule(NumberNormalizationFormat numberNormalizationFormat, string[] currentPath);
        /// <summary>
        /// The length, allowed-value and select-count creators take an isError flag.
        /// </summary>
        RuleBase CreateMaxTextLengthRule(TextFormat textFormat, string[] currentPath, bool isError);
        /// <summary>
        /// Only this creator takes ignoreEmptyValue.
        /// </summary>
        RuleBase CreateAllowedValueRule(TextFormat textFormat, string[] currentPath, bool isError, bool ignoreEmptyValue);
        /// <summary>
        /// Unlike its maximum counterpart, takes no ChoiceFormat.
        /// </summary>
        RuleBase CreateMinSelectValuesRule(string[] currentPath, bool isError);
        RuleBase CreateMaxSelectValuesRule(ChoiceFormat choiceFormat, string[] currentPath, bool isError);
        RuleBase CreateDateTimeNormalizationRule(DateTimeNormalizationFormat dateTimeNormalizationFormat, string[] currentPath);
    }
}
