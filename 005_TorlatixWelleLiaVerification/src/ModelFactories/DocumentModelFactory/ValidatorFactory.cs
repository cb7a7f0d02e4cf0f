/*
 * Creates field validators from a template field definition. Create picks a currency, number or
 * date-time validator from the formats on the field's value definition, and it returns an
 * equivalent validator from the caller's collection when one already exists. Each builder throws
 * InvalidOperationException when a required part is missing, fills in default bounds and copies
 * the parsing options. Preferred separators and AM/PM designators come from cultures chosen by
 * LCID. A per-instance counter supplies validator Ids.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using NLog;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
    public class ValidatorFactory : IValidatorFactory
    {
        /// <summary>
        /// Used only to report LCIDs for which no culture can be created while meridiem designators
        /// are being built.
        /// </summary>
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// This is the single message for every InvalidOperationException the builders throw when a
        /// definition lacks a required part or has its minimum above its maximum.
        /// </summary>
        private const string ErrorInconsistantFieldDef = "Inconsistant field def";

        /// <summary>
        /// Counter behind validator Ids: each builder pre-increments it, so the first validator
        /// gets Id 1, and an Id is used up even when Create then discards the new validator in
        /// favour of an existing one.
        /// </summary>
        private int _validatorNumerator;

        public ValidatorFactory()
        {
            _validatorNumerator = 0;
        }
        
        /// <summary>
        /// Returns null when the template, its value definition or the document definition is
        /// missing, or when none of the three formats applies.
        /// </summary>
        public FieldValidator Create(FieldDef template, DocumentDefinition docDefinition,
            ICollection<FieldValidator> existingValidators)
        {
            if (template?.ValueDef == null || docDefinition == null)
            {
                return null;
            }
            
            // The checks run as currency, then number, then date-time, and each overwrites the
            // previous result, so a value definition with several formats ends up with the last
            // one that matches. Date-time requires a non-empty RecordFormat array.
            FieldValidator validator = null;
            if (template.ValueDef.CurrencyFormat != null)
            {
                    validator = CreateCurrencyValidator(template, docDefinition);
            }
            if (template.ValueDef.NumberFormat != null)
            {
                    validator = CreateNumberValidator(template);
            }
            if (template.ValueDef.DateTimeFormat?.RecordFormat != null && template.ValueDef.DateTimeFormat.RecordFormat.Length != 0)
            {
                    validator = CreateDatetimeValidator(template);
            }

            // When the caller supplies a collection, a validator with the same Type and equal
            // settings is returned in place of the new one, and only a new validator is added, so
            // fields with identical formats share one object. With a null collection the new
            // validator is returned unshared.
            if (validator != null && existingValidators != null)
            {
                var validatorWithSameSettings = existingValidators.FirstOrDefault(v =>
                    v.Type == validator.Type && v.HaveSameSettings(validator));
                if (validatorWithSameSettings == null)
                    existingValidators.Add(validator);
                else
                {
                    return validatorWithSameSettings;
                }
            }
            return validator;
        }

        /// <summary>
        /// Needs BasicValueInfo, and the minimum must not exceed the maximum, otherwise
        /// InvalidOperationException is thrown.
        /// </summary>
        private FieldValidator CreateDatetimeValidator(FieldDef template)
        {
            if (template.ValueDef.BasicValueInfo == null)
            {
                throw new InvalidOperationException(ErrorInconsistantFieldDef);
            }
            // A MaxValue equal to DateTime.MinValue, which is the default of an unassigned
            // DateTime, skips this min-above-max rejection.
            if ((template.ValueDef.DateTimeFormat.MinValue > template.ValueDef.DateTimeFormat.MaxValue) &&
                (template.ValueDef.DateTimeFormat.MaxValue != DateTime.MinValue))
            {
                throw new InvalidOperationException(ErrorInconsistantFieldDef);
            }

            // The default interval runs from 1600-12-31 23:59:59 to 2999-12-31 23:59:59, one
            // second before each round date.
            var minValue = new DateTime(1601, 1, 1).AddSeconds(-1);

            var maxValue = new DateTime(3000, 1, 1).AddSeconds(-1);


            // Template bounds only narrow the defaults, and only when MaxValue is strictly greater
            // than MinValue. For example, Min 2000-01-01 and Max 2010-06-30 replace both defaults,
            // while equal bounds or a default max leave them unchanged, and a Min before the
            // default minimum is ignored.
            if (template.ValueDef.DateTimeFormat.MaxValue > template.ValueDef.DateTimeFormat.MinValue)
            {
                if (template.ValueDef.DateTimeFormat.MinValue > minValue)
                    minValue = template.ValueDef.DateTimeFormat.MinValue;
                if (template.ValueDef.DateTimeFormat.MaxValue < maxValue)
                    maxValue = template.ValueDef.DateTimeFormat.MaxValue;
            }

            // Only the first record format decides this. When it has no date part, the upper bound
            // becomes 23:59:59 of the day the validator is built, replacing any template maximum.
            // Index 0 exists because Create requires a non-empty RecordFormat.
            if (!template.ValueDef.DateTimeFormat.RecordFormat[0].IncludeDate)
            {
                var dt = DateTime.Today;
                dt = dt.AddDays(1);
                maxValue = dt.AddSeconds(-1);
            }


            // HasDate is true if any record format includes a date, unlike the first-only check
            // above. Time is always enabled, and only the first record format is converted and
            // stored. With no Languages, both Language and MeridiemInfo stay null.
            var validator = new DatetimeValidator
            {
                Id = ++_validatorNumerator,
                CanBeEmpty = template.ValueDef.BasicValueInfo.CanBeEmpty,
                TreatErrorsAsWarnings = template.ValueDef.BasicValueInfo.TreatErrorsAsWarnings,
                MinValue = minValue,
                MaxValue = maxValue,
                HasDate = template.ValueDef.DateTimeFormat.RecordFormat.Any(format => format.IncludeDate),
                HasTime = true,
                CheckInterval = true,
                RecordFormat = template.ValueDef.DateTimeFormat.RecordFormat?.Select(f =>
                    new Models.Document.Validators.DateTimeRecordFormat
                    {
                        IncludeTime = true,
                        TimeDelimiter = f.TimeDelimiter,
                        IncludeDate = f.IncludeDate,
                        DateDelimiter = f.DateDelimiter,
                        DateComponentsOrder = (Models.Document.Validators.DateComponentsOrder) f.DateComponentsOrder,
                        SecondDateComponentsOrder = (Models.Document.Validators.DateComponentsOrder) f.SecondDateComponentsOrder,
                        ThirdDateComponentsOrder = (Models.Document.Validators.DateComponentsOrder) f.ThirdDateComponentsOrder,
                        MayIncludeDayOfWeek = f.MayIncludeDayOfWeek,
                        MayIncludeMonthInWords = f.MayIncludeMonthInWords,
                        UseFirstSuitableDateComponentsOrder = f.UseFirstSuitableDateComponentsOrder,
                        Language = f.Languages?.Language,
                        MeridiemInfo =
                            f.Languages?.Language.ToDictionary(language => language, language =>
                            {
                                // The dictionary is keyed by LCID, so an LCID listed twice makes
                                // ToDictionary throw ArgumentException.
                                var culture = GetCulture(language);
                                // An LCID with no culture is logged and falls back to AM/PM
                                // instead of failing the whole validator.
                                if (culture == null)
                                {
                                    Logger.Error($"Unknown culture for LCID {language}");
                                    return new MeridiemInfo
                                    {
                                        AMDesignator = "AM",
                                        PMDesignator = "PM"
                                    };
                                }
                                
                                // A culture with an empty designator also falls back to AM or PM,
                                // so every entry carries two non-empty strings.
                                var format = culture.DateTimeFormat;
                                return new MeridiemInfo
                                {
                                    AMDesignator = !string.IsNullOrEmpty(format.AMDesignator)
                                        ? format.AMDesignator
                                        : "AM",
                                    PMDesignator = !string.IsNullOrEmpty(format.PMDesignator)
                                        ? format.PMDesignator
                                        : "PM"
                                };
                            })
                    }).FirstOrDefault()
            };

            return validator;
        }

        /// <summary>
        /// Turns the CultureNotFoundException thrown for an unknown LCID into null so the caller
        /// can use defaults, and other exceptions from the constructor are not caught.
        /// </summary>
        private CultureInfo GetCulture(int lcid)
        {
            try
            {
                return new CultureInfo(lcid);
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Requires BasicValueInfo and NumberFormat.RecordFormat, and throws
        /// InvalidOperationException without them.
        /// </summary>
        private FieldValidator CreateNumberValidator(FieldDef template)
        {
            if (template.ValueDef.BasicValueInfo == null || template.ValueDef.NumberFormat.RecordFormat == null)
            {
                throw new InvalidOperationException(ErrorInconsistantFieldDef);
            }


            // Bounds missing from ValueResctriction default to ±1e15 for integer formats and ±1e12
            // otherwise, so an integer field with no restriction gets [-1e15, 1e15]. Space is a
            // decimal separator only when AllowSpaceAsDecimalMark is set, but it is always a group
            // separator.
            var validator = new NumberValidator
            {
                Id = ++_validatorNumerator,
                CanBeEmpty = template.ValueDef.BasicValueInfo.CanBeEmpty,
                TreatErrorsAsWarnings = template.ValueDef.BasicValueInfo.TreatErrorsAsWarnings,
                MinValue = template.ValueDef.NumberFormat.ValueResctriction?.MinValue ??
                           (template.ValueDef.NumberFormat.RecordFormat.IsInteger ? -1e15 : -1e12),
                MaxValue = template.ValueDef.NumberFormat.ValueResctriction?.MaxValue ??
                           (template.ValueDef.NumberFormat.RecordFormat.IsInteger ? 1e15 : 1e12),
                CheckInterval = true,

                DecimalSeparators = template.ValueDef.NumberFormat.RecordFormat.AllowSpaceAsDecimalMark
                    ? new[] {'.', ',', '-', '=', '\'', ' '}
                    : new[] {'.', ',', '-', '=', '\''},

                GroupSeparators = new[] {'.', ',', '\'', ' '},

                IsInteger = template.ValueDef.NumberFormat.RecordFormat.IsInteger,
                CanHaveMinusOnRight = template.ValueDef.NumberFormat.RecordFormat
                    .AllowRightSideMinusSignForNegativeValues,
                CanHaveParentheses = template.ValueDef.NumberFormat.RecordFormat.AllowBracketForNegativeValues,
                FractionalPartObligatory = template.ValueDef.NumberFormat.RecordFormat.MustHaveFractionalPart,
                FractionalPartCanBeLongerThanTwoDigits = template.ValueDef.NumberFormat.RecordFormat
                    .AllowMoreThanTwoDigitsInFractionPart,
                PrefferedDecimalSeparator = GetPrefferedSeparator(template.ValueDef.NumberFormat.RecordFormat,
                    isCurrency: false, isDecimal: true),
                PrefferedGroupSeparator = GetPrefferedSeparator(template.ValueDef.NumberFormat.RecordFormat,
                    isCurrency: false, isDecimal: false)
            };

            return validator;
        }

        /// <summary>
        /// Has the same shape and defaults as the number validator, plus currency symbols from the
        /// document definition, which Create has already checked for null.
        /// </summary>
        private FieldValidator CreateCurrencyValidator(FieldDef template, DocumentDefinition docDefinition)
        {
            if (template.ValueDef.BasicValueInfo == null || template.ValueDef.CurrencyFormat.RecordFormat == null)
            {
                throw new InvalidOperationException(ErrorInconsistantFieldDef);
            }

            // Symbols are sorted longest first, and the lowercase array is projected from that
            // sorted array so both line up index by index. With no symbols both stay null, and
            // ToLower uses the current culture.
            var possibleCurrencySymbols = docDefinition.CurrencySymbols?.Symbol?.OrderByDescending(s => s.Length)
                .ToArray();
            var possibleCurrencySymbolsLowerCase = possibleCurrencySymbols?.Select(s => s.ToLower());
            var validator = new CurrencyValidator
            {
                Id = ++_validatorNumerator,
                CanBeEmpty = template.ValueDef.BasicValueInfo.CanBeEmpty,
                TreatErrorsAsWarnings = template.ValueDef.BasicValueInfo.TreatErrorsAsWarnings,
                MinValue = template.ValueDef.CurrencyFormat.ValueResctriction?.MinValue ??
                           (template.ValueDef.CurrencyFormat.RecordFormat.IsInteger ? -1e15 : -1e12),
                MaxValue = template.ValueDef.CurrencyFormat.ValueResctriction?.MaxValue ??
                           (template.ValueDef.CurrencyFormat.RecordFormat.IsInteger ? 1e15 : 1e12),
                CheckInterval = true,

                PossibleCurrencySymbols = possibleCurrencySymbols,

                PossibleCurrencySymbolsLowerCase = possibleCurrencySymbolsLowerCase?.ToArray(),

                DecimalSeparators = template.ValueDef.CurrencyFormat.RecordFormat.AllowSpaceAsDecimalMark
                    ? new[] {'.', ',', '-', '=', '\'', ' '}
                    : new[] {'.', ',', '-', '=', '\''},

                GroupSeparators = new[] {'.', ',', '\'', ' '},

                CanHaveMinusOnRight = template.ValueDef.CurrencyFormat.RecordFormat
                    .AllowRightSideMinusSignForNegativeValues,
                CanHaveParentheses = template.ValueDef.CurrencyFormat.RecordFormat.AllowBracketForNegativeValues,

                FractionalPartObligatory = template.ValueDef.CurrencyFormat.RecordFormat.MustHaveFractionalPart,
                IsInteger = template.ValueDef.CurrencyFormat.RecordFormat.IsInteger,
                FractionalPartCanBeLongerThanTwoDigits = template.ValueDef.CurrencyFormat.RecordFormat
                    .AllowMoreThanTwoDigitsInFractionPart,
                PrefferedDecimalSeparator = GetPrefferedSeparator(template.ValueDef.CurrencyFormat.RecordFormat,
                    isCurrency: true, isDecimal: true),
                PrefferedGroupSeparator = GetPrefferedSeparator(template.ValueDef.CurrencyFormat.RecordFormat,
                    isCurrency: true, isDecimal: false)
            };
            return validator;
        }

        #region private

        /// <summary>
        /// Returns null unless the format asks for language-based resolution and lists at least one
        /// LCID, in which case only the first LCID counts. The two flags select one of four
        /// NumberFormatInfo properties: for example, isCurrency false with isDecimal true gives
        /// NumberDecimalSeparator.
        /// </summary>
        private static string GetPrefferedSeparator(NumberRecordFormat numericFormat, bool isCurrency, bool isDecimal)
        {
            if (numericFormat == null)
            {
                return null;
            }

            // Can't resolve the ambiguity of "." and "," when recognizing decimal and group separators -> use the sepators for the specified language 
            if (numericFormat.ResolveSeparatorsAmbiguityByLanguage &&
                (numericFormat.Languages?.Language != null && numericFormat.Languages?.Language.Length != 0))
            {
                // This constructor call is not wrapped as GetCulture's is, so an unknown LCID here
                // throws CultureNotFoundException out of Create.
                var culture = new CultureInfo(numericFormat.Languages.Language[0]);
                var decSeparator = isDecimal
                    ? (isCurrency ? culture.NumberFormat.CurrencyDecimalSeparator : culture.NumberFormat.NumberDecimalSeparator)
                    : (isCurrency ? culture.NumberFormat.CurrencyGroupSeparator : culture.NumberFormat.NumberGroupSeparator);

                // A culture whose separator is a no-break space gets a plain space back, which
                // matches the ' ' in the separator arrays used above.
                return ReplaceNBSP(decSeparator);
            }

            return null;
        }

        /// <summary>
        /// Code point 160 is U+00A0, the no-break space, and every occurrence is replaced, while
        /// null or empty input comes back unchanged.
        /// </summary>
        private static string ReplaceNBSP(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return value.Replace((char.ConvertFromUtf32(160)), " ");
            }
        }
        #endregion
    }
}
