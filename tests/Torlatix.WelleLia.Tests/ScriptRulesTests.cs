using System;
using System.Collections.Generic;
using System.Linq;
using Rules = Torlatix.WelleLia.Verification.App_GlobalResources.Rules;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Torlatix.WelleLia.Verification.ScriptRules.FormatParsers;
using Xunit;
using TemplateDateFormat = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateTimeFormat;
using TemplateDateRecordFormat = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateTimeRecordFormat;

/// <summary>
/// Script rules: the format parsers that read and write a text field's value for scripts.
/// </summary>
public class ScriptRulesTests
{
    private static readonly DocumentDefinition Definition = new DocumentDefinition { CurrencySymbols = new CurrencySymbols { Symbol = new[] { "$", "US$" } } };

    /// <summary>
    /// The parser of a value format as a template names it, with the validator the document model makes of it.
    /// </summary>
    private static readonly Dictionary<string, Func<IFormatParser<FormattedValueBase>>> Parsers = new Dictionary<string, Func<IFormatParser<FormattedValueBase>>>
    {
        ["real"] = () => new NumberFormatParser(NumberValidator(new NumberRecordFormat())),
        ["real up to 1000"] = () => new NumberFormatParser(NumberValidator(new NumberRecordFormat(), new NumberValueRestriction { MinValue = 0, MaxValue = 1000 })),
        ["integer"] = () => new NumberFormatParser(NumberValidator(new NumberRecordFormat { IsInteger = true })),
        ["fraction required"] = () => new NumberFormatParser(NumberValidator(new NumberRecordFormat { MustHaveFractionalPart = true })),
        ["currency"] = () => new CurrencyFormatParser(CurrencyValidator(new NumberRecordFormat())),
        ["currency, brackets or right minus"] = () => new CurrencyFormatParser(CurrencyValidator(new NumberRecordFormat { AllowBracketForNegativeValues = true, AllowRightSideMinusSignForNegativeValues = true })),
        ["date D.M.Y"] = () => new DateTimeFormatParser(DateValidator(DateTime.MinValue, DateTime.MinValue)),
        ["date D.M.Y in 2000-2010"] = () => new DateTimeFormatParser(DateValidator(new DateTime(2000, 1, 1), new DateTime(2010, 12, 31))),
    };

    private static FieldValidator Validator(FieldValueDef valueDef) => new ValidatorFactory().Create(new FieldDef { ValueDef = valueDef }, Definition, null);

    private static NumberValidator NumberValidator(NumberRecordFormat format, NumberValueRestriction restriction = null) =>
        (NumberValidator)Validator(new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Number }, NumberFormat = new NumberFormat { RecordFormat = format, ValueResctriction = restriction } });

    private static CurrencyValidator CurrencyValidator(NumberRecordFormat format) =>
        (CurrencyValidator)Validator(new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Currency }, CurrencyFormat = new NumberFormat { RecordFormat = format } });

    private static DatetimeValidator DateValidator(DateTime min, DateTime max) =>
        (DatetimeValidator)Validator(new FieldValueDef
        {
            BasicValueInfo = new BasicValueInfo { Type = FieldDataType.DateTime },
            DateTimeFormat = new TemplateDateFormat
            {
                MinValue = min,
                MaxValue = max,
                RecordFormat = new[] { new TemplateDateRecordFormat { IncludeDate = true, DateDelimiter = ".", DateComponentsOrder = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateComponentsOrder.DayMonthYear, Languages = new Languages { Language = new[] { 1033 } } } }
            }
        });

    public static TheoryData<string, string, object, string, string, string[]> Values => new TheoryData<string, string, object, string, string, string[]>
    {
        { "real", "1,234.56", 1234.56, "1,234.56", null, null },
        { "real", "-12,5", -12.5, "-12,5", null, null },
        { "real", "12a", null, "12a", Rules.FormatErrorNumberTypeMismatch, null },
        { "real up to 1000", "1500", 1500d, "1500", Rules.FieldValueDatetimeOutOfRange.Replace("%0", "1500").Replace("%1", "0").Replace("%2", "1000"), null },
        { "integer", "1,234,567", 1234567d, "1,234,567", null, null },
        { "integer", "12.5", null, "12.5", Rules.FormatErrorNumberTypeMismatch, null },
        { "fraction required", "12,-", null, "12,-", Rules.FieldValueDoesntContainFractionalPart, null },
        { "currency", "$12.50", 12.5m, "$12.50", null, null },
        { "currency", "€5", null, "€5", Rules.FormatErrorNumberTypeMismatch, null },
        { "currency, brackets or right minus", "(1,234.5)", -1234.5m, "(1,234.5)", null, null },
        { "currency, brackets or right minus", "12.50-", -12.5m, "12.50-", null, null },
        { "date D.M.Y", "25.12.2018", new DateTime(2018, 12, 25), "25.12.2018", null, null },
        { "date D.M.Y", "25 December 2018", new DateTime(2018, 12, 25), "25 December 2018", null, null },
        { "date D.M.Y", "251218", new DateTime(2018, 12, 25), "25/12/18", null, null },
        { "date D.M.Y", "06.12.2018", null, "06.12.2018", null, new[] { "06.Dec.2018", "Jun.12.2018" } },
        { "date D.M.Y", "31.02.2018", null, "31.02.2018", Rules.FieldValueDatetimeTypeMismatch.Replace("%0", "DD/MM/YY"), null },
        { "date D.M.Y in 2000-2010", "25.12.2018", new DateTime(2018, 12, 25), "25.12.2018", Rules.FieldValueDatetimeOutOfRange, null },
    };

    /// <summary>
    /// What a script reads from a text field (Value) and what the field keeps when a script writes
    /// it (the normalized text, or the text as written with a format error, or the readings to
    /// choose from).
    /// </summary>
    [Theory]
    [MemberData(nameof(Values))]
    public void FormatParsersAcceptAndRefuseValues(string format, string input, object value, string normalized, string error, string[] suggestions)
    {
        var result = Parsers[format]().Parse(input);

        Assert.Equal(normalized, result.NormalizedString);
        Assert.Equal(error == null ? new string[0] : new[] { error }, result.FormatErrors.ToArray());
        if (value != null)
        {
            Assert.Equal(value, result.Value.ValueObject);
        }
        Assert.Equal(suggestions ?? new string[0], result.Suggestions.ToArray());
    }
}
