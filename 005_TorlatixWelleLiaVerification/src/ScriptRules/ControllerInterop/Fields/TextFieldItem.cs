/*
 * Handles text fields whose input is checked by a format parser. The parser is resolved from the
 * Autofac scope for this document and field. The Text setter is the single write path: Value
 * writes convert through the parser and then go through Text. Text validates the input, sets or
 * clears a format error, and merges parser suggestions into the document's Suggests map. Suggest
 * appends a rule suggestion, and the suspicion properties read the per-character flags.
 */
using TORLATIX.WelleLia;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.FormatParsers;
using Autofac;
using System;
using System.Collections.Generic;
using System.Linq;
using SuggestType = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.SuggestType;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
    [DocumentFieldType(typeof(TextField))]
    public class TextFieldItem : SimpleFieldItem
    {
        private IFormatParser<FormattedValueBase> _formatParser;

        private TextField CurrentTextField => CurrentField as TextField;

        private TextFieldValue CurrentTextFieldValue => CurrentFieldValue as TextFieldValue;

        public TextFieldItem(FieldCreationParams creationParams) : base(creationParams)
        {
            if (CurrentTextField == null)
            {
                throw new ArgumentException(WrongItemTypeMessage, nameof(creationParams));
            }

            _formatParser = ExecutionBundle.Scope.Resolve<Func<Document, int, IFormatParser<FormattedValueBase>>>().Invoke(DocumentModel, FieldId);
        }

        public override object Value
        {
            // Parses the stored text on every read; a missing value is passed to the parser as
            // null.
            get => _formatParser.Parse(CurrentTextFieldValue?.Value).Value.ValueObject;
            // Conversion uses the current Text, and the result goes through the Text setter, so
            // the read-only check and validation apply.
            set => Text = _formatParser.ConvertToString(value, Text);
        }

        public override string Text
        {
            get => CurrentTextFieldValue?.Value ?? string.Empty;
            set
            {
                CheckReadOnly("IField.set_Text(String _text)");

                var parsingResult = _formatParser.Parse(value ?? string.Empty);

                // The previous format error is cleared before parsing results are applied, so a
                // valid input removes an earlier error.
                RemoveErrors(ErrorType.FormatError);

                var normalizedValue = parsingResult.NormalizedString ?? string.Empty;

                if (parsingResult.HasFormatError || parsingResult.HasConstraintError)
                {
                    // Constraint errors come before format errors in the message, joined by "; ".
                    SetError(ErrorType.FormatError, string.Join("; ", parsingResult.ConstraintErrors.Concat(parsingResult.FormatErrors)));

                    if (DocumentModel.Suggests == null)
                        DocumentModel.Suggests = new Dictionary<int, Suggest[]>();
                    if (!DocumentModel.Suggests.ContainsKey(CurrentTextField.UniqueId))
                        DocumentModel.Suggests.Add(CurrentTextField.UniqueId, null);

                    // Existing suggestions for this field are kept only if they belong to this
                    // rule and pivot; entries from other rules or pivots are dropped before the
                    // parser's suggestions are added.
                    DocumentModel.Suggests[CurrentTextField.UniqueId] = (DocumentModel.Suggests[CurrentTextField.UniqueId] ?? Enumerable.Empty<Suggest>()).Where(x => x.RuleId == ScriptRule.Id && x.PivotId == ExecutionContext.PivotUniqueId)
                        .Union(
                        parsingResult.Suggestions.Select(x => new Suggest
                        {
                            Type = SuggestType.Rule,
                            Text = x,
                            RuleId = ScriptRule.Id,
                            PivotId = ExecutionContext.PivotUniqueId
                        })).ToArray();

                    // On error, the raw input is stored instead of the normalized string, so the
                    // user's text is not lost.
                    normalizedValue = value ?? string.Empty;
                }

                if (CurrentTextFieldValue == null)
                    CreateFieldValue();

                CurrentTextFieldValue.Value = normalizedValue;
                // Resets every character flag to Normal, with exactly one flag per character of
                // the stored value.
                CurrentTextFieldValue.Flags = Enumerable.Repeat(CharType.Normal, normalizedValue.Length).ToArray();
                SetChanged();
            }
        }

        /// <summary>
        /// A new CharactersParams object is built on each access.
        /// </summary>
        public override ICharactersParams Symbols => new CharactersParams(ExecutionContext, FieldId, ReadOnly);

        public override bool IsSuspicious => CurrentTextFieldValue?.Flags.Any(flag => flag == CharType.Uncertain) ?? false;

        /// <summary>
        /// Gives "0" for Confident and "1" for any other flag; for example, Confident, Normal,
        /// Uncertain gives "011". Returns null when no value exists.
        /// </summary>
        public override string SuspiciousSymbols => CurrentTextFieldValue?.Flags.Select(flag => flag == CharType.Confident ? "0" : "1")
            .Aggregate(string.Empty, (s, s1) => s + s1);

        public override void Suggest(object suggestValue)
        {
            CheckReadOnly("IField.Suggest(Object _suggestValue)");
            // The read-only check runs before this, so a null suggestion still throws on a
            // read-only field but is otherwise ignored.
            if (suggestValue == null)
                return;
            if (DocumentModel.Suggests == null)
                DocumentModel.Suggests = new Dictionary<int, Suggest[]>();
            if (!DocumentModel.Suggests.ContainsKey(CurrentTextField.UniqueId))
                DocumentModel.Suggests.Add(CurrentTextField.UniqueId, null);

            // Unlike the Text setter, this appends to all existing suggestions without filtering
            // by rule or pivot.
            DocumentModel.Suggests[CurrentTextField.UniqueId] = (DocumentModel.Suggests[CurrentTextField.UniqueId] ?? Enumerable.Empty<Suggest>())
                .Concat(new[] { new Suggest { Type = SuggestType.Rule, Text = suggestValue.ToString(), RuleId = ScriptRule.Id, PivotId = ExecutionContext.PivotUniqueId } })
                .ToArray();
            SetChanged();
        }
    }
}
