/*
 * Reads a sample invoice document and its template as the file service's XML from the Data folder
 * beside the test binaries. It builds them into the verification Document, then checks fields,
 * regions, errors and rules, the trip back to the service document, and JSON binding through
 * DocumentModelBinder. Build and Unbuild wire the factory graphs by hand and run their directors,
 * so every test goes through one pipeline without a container. The last two tests use
 * ValidatorFactory alone: the first checks that equal formats share one validator, and the second
 * checks which validator type each value format yields or which formats it refuses.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.Infrastructure.ModelBinders;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Errors;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Regions;
using Torlatix.WelleLia.Verification.Models.Document.Rules;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Torlatix.WelleLia.Verification.RuleInteraction;
using Xunit;
using Document = Torlatix.WelleLia.Verification.Models.Document.Document;
using ServiceDocument = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;
using BusinessDateFormat = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateTimeRecordFormat;
using BusinessDateOrder = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateComponentsOrder;
using FieldType = Torlatix.WelleLia.Verification.Models.Document.Fields.FieldType;
using ScriptRule = Torlatix.WelleLia.Verification.Models.Document.Rules.ScriptRule;

/// <summary>
/// The document model: a template and a document's data, as the file service hands them over, built
/// into the verification model and back, the way GetDocument and Save (through DocumentModelBinder)
/// do it; and the validators the template's value formats give.
/// </summary>
public class DocumentModelTests
{
    /// <summary>
    /// The XML files must be copied to the output's Data folder; the cast assumes the root element
    /// deserializes to T.
    /// </summary>
    private static T ReadXml<T>(string name)
    {
        using (var reader = File.OpenText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name)))
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
    }

    /// <summary>
    /// Uses default XmlSerializer settings, so comparing two such strings compares every serialized
    /// member of both documents.
    /// </summary>
    private static string ToXml(ServiceDocument document)
    {
        var writer = new StringWriter();
        new XmlSerializer(typeof(ServiceDocument)).Serialize(writer, document);
        return writer.ToString();
    }

    /// <summary>
    /// The factories joined as ServicesConfig registers them for one request.
    /// </summary>
    private static Document Build(ServiceDocument data, DocumentDefinition template)
    {
        // The same ValidatorFactory instance goes to both FieldMapCreator and
        // TemplateInfoExtractor.
        var validatorFactory = new ValidatorFactory();
        var mapCreator = new FieldMapCreator(new FieldFactory(new FieldCreators()), new RegionFactory(), validatorFactory, new FieldValueFactory());
        var builder = new DocumentBuilder(new DocumentConverters(), new DocumentMapsBuilder(new ErrorFactory(), mapCreator), new RuleMapBuilder(),
            new RuleExtractor(new RuleFactory(new RuleCreators())), new TemplateInfoExtractor(validatorFactory), new RuleLockExtractor(), new FieldLinksAnalyzer());
        // The result holds flat dictionaries keyed by unique ids (Fields, FieldsMap,
        // FieldValueChunks, Regions, Rules) instead of a tree, and the helpers below navigate
        // them.
        return new DocumentBuildDirector(builder).Construct(data, template);
    }

    private static ServiceDocument Unbuild(Document document)
    {
        var fieldUtils = new FieldUtils();
        // One FieldUtils instance is shared by the service field factory and the builder.
        var builder = new ServiceDocumentBuilder(new DocumentConverters(), new ServiceFieldFactory(new ServiceRegionFactory(), fieldUtils), fieldUtils);
        return new ServiceDocumentBuildDirector(builder).Construct(document);
    }

    private static Document Load() =>
        Build(ReadXml<ServiceDocument>("InvoiceDocument.xml"), ReadXml<DocumentDefinition>("InvoiceTemplate.xml"));

    /// <summary>
    /// Finds a field by its id path, whose ids are joined with backslashes from the section down; a
    /// table cell puts -1 where the row stands, as in 1\5\-1\6. Single throws if the path is
    /// missing or repeated.
    /// </summary>
    private static FieldBase Field(Document document, string idPath) =>
        document.Fields.Values.Single(f => f.FieldIdPath == idPath);

    /// <summary>
    /// Values are grouped first by the parent's unique id and then by the field's own, so the
    /// parent comes from FieldsMap first; the cast throws if the value is of another type.
    /// </summary>
    private static T Value<T>(Document document, FieldBase field) where T : FieldValue =>
        (T)document.FieldValueChunks[document.FieldsMap[field.UniqueId].ParentFieldId][field.UniqueId];

    [Fact]
    public void DataAndTemplateBuildTheModelWithFieldsRegionsErrorsAndRules()
    {
        var document = Load();

        // Document 7 with one page, id 11, and a single structure entry named Page1 come from the
        // two XML files.
        Assert.Equal(7, document.Id);
        Assert.False(document.HasChanges);
        Assert.Equal(11, document.Pages.Single().Id);
        Assert.Equal("Page1", document.StructureInfo.Single().Name);

        var section = Assert.IsType<Section>(Field(document, "1"));
        Assert.Equal(new[] { 11 }, section.PageIds);
        // A top-level section has -1 as its parent id in FieldsMap.
        Assert.Equal(-1, document.FieldsMap[section.UniqueId].ParentFieldId);

        var number = Assert.IsType<TextField>(Field(document, "1\\2"));
        Assert.Equal(section.UniqueId, document.FieldsMap[number.UniqueId].ParentFieldId);
        Assert.Equal("A-17", Value<TextFieldValue>(document, number).Value);
        Assert.True(number.IsRequired);

        var total = Assert.IsType<TextField>(Field(document, "1\\3"));
        // The total's number format gives it a NumberValidator with range 0 to 1000, reached
        // through the field's ValidatorId.
        Assert.Equal(TextFieldType.Number, total.TextType);
        var validator = Assert.IsType<NumberValidator>(document.Validators[total.ValidatorId]);
        Assert.Equal(new[] { 0d, 1000d }, new[] { validator.MinValue, validator.MaxValue });

        Assert.IsType<BooleanField>(Field(document, "1\\4"));
        Assert.True(Value<BooleanFieldValue>(document, Field(document, "1\\4")).Value);

        var table = Assert.IsType<RepeatableGroup>(Field(document, "1\\5"));
        Assert.Equal(FieldType.Table, table.FieldType);
        // The row is found as the single FieldsMap entry whose parent is the table, and the cell's
        // parent must be that row.
        var row = Assert.IsType<TableRow>(document.Fields[document.FieldsMap.Values.Single(m => m.ParentFieldId == table.UniqueId).ChildFieldId]);
        var amount = Field(document, "1\\5\\-1\\6");
        Assert.Equal(row.UniqueId, document.FieldsMap[amount.UniqueId].ParentFieldId);
        Assert.Equal("3", Value<TextFieldValue>(document, amount).Value);
        // Repeatable definitions are keyed by structure name and item path, here Page1\Items.
        Assert.True(document.RepeatableDefs.ContainsKey("Page1\\Items"));

        // Regions: the number's text region and the table's block, each linked to its field.
        var numberRegion = document.Regions[document.FieldRegionsMap.Single(m => m.FieldId == number.UniqueId).RegionId];
        // The region's OriginalId is the id pair 1, 2 on page 11, and its first coordinate set
        // spans 10,20 to 110,45.
        Assert.Equal(new[] { 1, 2 }, numberRegion.OriginalId);
        Assert.Equal(11, numberRegion.PageId);
        Assert.Equal(new[] { 10, 20, 110, 45 }, new[] { numberRegion.Coordinates[0].X1, numberRegion.Coordinates[0].Y1, numberRegion.Coordinates[0].X2, numberRegion.Coordinates[0].Y2 });
        var tableRegion = Assert.IsType<TableRegion>(document.Regions[document.FieldRegionsMap.Single(m => m.FieldId == table.UniqueId).RegionId]);
        Assert.Equal(400, tableRegion.Columns.Single().RightPos);
        Assert.Equal(new[] { 600 }, tableRegion.HorizontalSeparators);
        // A table row is tied to its block region through TableBlockId, which equals the region's
        // OriginalId.
        Assert.Equal(row.TableBlockId, tableRegion.OriginalId);

        // The service error becomes a field error linked to the field it names.
        var error = Assert.IsType<FieldError>(document.Errors.Values.Single());
        Assert.Equal(ErrorType.RuleError, error.Type);
        var link = document.FieldErrorsMap.Single();
        Assert.Equal(new[] { number.UniqueId, error.Id }, new[] { link.FieldId, link.ErrorId });
        // The single link made from the service error is the field's default link.
        Assert.True(link.IsDefaultLink);

        // The number's format gives two rules and its script rule a third, in the template's chain.
        var numberRules = document.FieldRulesMap["1\\2"].Select(id => document.Rules[id]).ToArray();
        Assert.Contains(numberRules, r => r is RequiredTextValueRule);
        Assert.Equal(10, numberRules.OfType<MaxTextLengthRule>().Single().MaxLength);
        var scriptRule = numberRules.OfType<ScriptRule>().Single();
        // A script rule's FullPath extends its field's path with its own id, 9, and its chain is
        // looked up by rule id.
        Assert.Equal("1\\2\\9", scriptRule.FullPath);
        Assert.Equal("Checks", document.RuleChains[scriptRule.Id].RuleChainName);
    }

    [Fact]
    public void TheModelTurnsBackIntoTheServiceDocumentWithTheOperatorsChanges()
    {
        // The file read again untouched, so the row's TableBlockId after the round trip can be
        // compared with the input.
        var original = ReadXml<ServiceDocument>("InvoiceDocument.xml");
        var document = Load();
        Value<TextFieldValue>(document, Field(document, "1\\2")).Value = "A-18";
        // Set explicitly before saving; the saved document's Unchanged must then be false.
        document.HasChanges = true;

        // Saved as the file service stores it, then read back.
        var saved = new XmlSerializer(typeof(ServiceDocument)).Deserialize(new StringReader(ToXml(Unbuild(document)))) as ServiceDocument;

        // The model is turned back, serialized and deserialized again, so the checks see what the
        // file service would read rather than the object graph.
        Assert.Equal(new[] { 7, 3 }, new[] { saved.Id, saved.TemplateId });
        Assert.False(saved.Unchanged);
        Assert.Equal(11, saved.Pages.Single().Id);
        var section = saved.Sections.Single();
        Assert.Equal(11, section.Pages.Page.Single().Id);
        var fields = section.Children.Field;
        // Fields come back in id order 2, 3, 4, and each region comes back as its id path with the
        // rectangle as a bracketed list.
        Assert.Equal(new[] { 2, 3, 4 }, fields.Select(f => f.Id));
        Assert.Equal("A-18", fields[0].TextValue.Text);
        Assert.Equal("1\\2", fields[0].Regions.Single().Id);
        Assert.Equal("[10,20,110,45]", fields[0].Regions.Single().Rect.Single().Value);
        Assert.Equal("12.50", fields[1].TextValue.Text);
        Assert.True(fields[2].BooleanValue.Value);

        var table = section.Children.Table.Single();
        Assert.Equal(5, table.Id);
        var row = table.Row.Single();
        Assert.Equal(original.Sections[0].Children.Table[0].Row[0].TableBlockId, row.TableBlockId);
        Assert.Equal("3", row.Cell.Single().TextValue.Text);
        var block = table.Regions.Region.Single();
        Assert.Equal("1\\5", block.Id);
        Assert.Equal(400, block.Column.Single().RightPos);
        Assert.Equal(new[] { 600 }, block.HorizontalSeparator);
    }

    [Fact]
    public void ThePostedDocumentIsBoundWithItsDerivedClasses()
    {
        var document = Load();
        // As JsonStatusResult sends it to the client.
        var json = JsonConvert.SerializeObject(document, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });
        // Imitates a form post whose document value holds the camel-cased JSON, read with the
        // invariant culture.
        var context = new ModelBindingContext
        {
            ModelName = "document",
            ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(Document)),
            ValueProvider = new NameValueCollectionValueProvider(new NameValueCollection { { "document", json } }, CultureInfo.InvariantCulture)
        };

        // The binder must restore the derived types from the JSON for regions, validators, rules,
        // values and fields.
        var bound = Assert.IsType<Document>(new DocumentModelBinder().BindModel(new ControllerContext(), context));

        Assert.IsType<TableRegion>(bound.Regions.Values.Single(r => r.Type == RegionType.TableRegion));
        Assert.IsType<NumberValidator>(bound.Validators.Values.Single());
        Assert.IsType<ScriptRule>(bound.Rules.Values.Single(r => r.Type == RuleType.Script));
        Assert.IsType<TextFieldValue>(bound.FieldValueChunks.Values.SelectMany(c => c.Values).First(v => v.FieldType == FieldType.Text));
        // The fields' types must match in the same order; unbuilding both documents and comparing
        // their XML then shows that the JSON trip lost nothing Save would write.
        Assert.Equal(document.Fields.Values.Select(f => f.GetType()), bound.Fields.Values.Select(f => f.GetType()));
        // What Save writes is what the document held.
        Assert.Equal(ToXml(Unbuild(document)), ToXml(Unbuild(bound)));
    }

    /// <summary>
    /// A number field definition with just a type, an integer flag and a min–max range.
    /// </summary>
    private static FieldDef NumberDef(double min, double max, bool integer = false) => new FieldDef
    {
        ValueDef = new FieldValueDef
        {
            BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Number },
            NumberFormat = new NumberFormat
            {
                RecordFormat = new NumberRecordFormat { IsInteger = integer },
                ValueResctriction = new NumberValueRestriction { MinValue = min, MaxValue = max }
            }
        }
    };

    [Fact]
    public void FieldsWithTheSameFormatShareAValidatorAndOthersGetTheirOwn()
    {
        var factory = new ValidatorFactory();
        var validators = new System.Collections.Generic.List<FieldValidator>();
        var definition = new DocumentDefinition();

        // The first two calls have an equal format (0 to 100, not integer), so the second returns
        // the instance already in the list; changing the range or the integer flag adds a new one,
        // which leaves three.
        var first = factory.Create(NumberDef(0, 100), definition, validators);
        var same = factory.Create(NumberDef(0, 100), definition, validators);
        var otherRange = factory.Create(NumberDef(0, 500), definition, validators);
        var integer = factory.Create(NumberDef(0, 100, integer: true), definition, validators);

        Assert.Same(first, same);
        Assert.NotSame(first, otherRange);
        Assert.NotSame(first, integer);
        Assert.Equal(3, validators.Count);
    }

    /// <summary>
    /// Each case gives a name, a value definition and the expected result: null for no validator, a
    /// validator type, or InvalidOperationException for a refused format (no record format, no
    /// basic value info, or a minimum after the maximum).
    /// </summary>
    public static TheoryData<string, FieldValueDef, Type> Formats => new TheoryData<string, FieldValueDef, Type>
    {
        { "text needs no validator", new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Text }, TextFormat = new TextFormat() }, null },
        { "number", NumberDef(-5, 5).ValueDef, typeof(NumberValidator) },
        { "currency", new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Currency }, CurrencyFormat = new NumberFormat { RecordFormat = new NumberRecordFormat() } }, typeof(CurrencyValidator) },
        { "date", new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.DateTime },
            DateTimeFormat = new DateTimeFormat { RecordFormat = new[] { new BusinessDateFormat { IncludeDate = true, DateDelimiter = ".", DateComponentsOrder = BusinessDateOrder.DayMonthYear } } } }, typeof(DatetimeValidator) },
        { "number without its record format", new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Number }, NumberFormat = new NumberFormat() }, typeof(InvalidOperationException) },
        { "date without basic value info", new FieldValueDef { DateTimeFormat = new DateTimeFormat { RecordFormat = new[] { new BusinessDateFormat() } } }, typeof(InvalidOperationException) },
        { "date range ending before it starts", new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.DateTime },
            DateTimeFormat = new DateTimeFormat { MinValue = new DateTime(2020, 1, 1), MaxValue = new DateTime(2010, 1, 1), RecordFormat = new[] { new BusinessDateFormat { IncludeDate = true } } } }, typeof(InvalidOperationException) },
    };

    [Theory]
    [MemberData(nameof(Formats))]
    public void ValueFormatsGiveTheirValidatorOrAreRefused(string name, FieldValueDef valueDef, Type expected)
    {
        // The currency symbols are given as $ then US$; the currency case below expects them in
        // the opposite order.
        var definition = new DocumentDefinition { CurrencySymbols = new CurrencySymbols { Symbol = new[] { "$", "US$" } } };
        Func<FieldValidator> create = () => new ValidatorFactory().Create(new FieldDef { ValueDef = valueDef }, definition, null);

        if (expected == typeof(InvalidOperationException))
        {
            Assert.Throws<InvalidOperationException>(() => create());
            return;
        }

        var validator = create();
        // Text yields no validator, so the null-conditional GetType gives null and matches the
        // text case's null.
        Assert.Equal(expected, validator?.GetType());
        switch (validator)
        {
            case CurrencyValidator currency:
                Assert.Equal(new[] { "US$", "$" }, currency.PossibleCurrencySymbols);
                break;
            case NumberValidator number:
                Assert.Equal(new[] { -5d, 5d }, new[] { number.MinValue, number.MaxValue });
                break;
            case DatetimeValidator date:
                // The template's DayMonthYear order must become the validation model's
                // DayMonthYear, and the delimiter must be kept.
                Assert.Equal(Torlatix.WelleLia.Verification.BusinessModels.Validation.DateSegmentsOrder.DayMonthYear, date.SegmentsOrder);
                Assert.Equal(".", date.RecordFormat.DateDelimiter);
                // With no MinValue in the date format, the validator's minimum is the last second
                // of 1600.
                Assert.Equal(new DateTime(1600, 12, 31, 23, 59, 59), date.MinValue);
                break;
        }
    }
}
