/*
 * Tests script rules in two ways. The first theory builds the invoice document from XML data files
 * and compiles a rule script to bytes. It serves those bytes through a proxy file service and runs
 * ScriptRulesRunner with a cache of one script domain. It then reads the number field's value, the
 * changed-ids list and the field's error from the result. The second theory makes number, currency
 * and date parsers over validators that ValidatorFactory builds from minimal field definitions. It
 * parses one string per case and compares the normalized text, format errors, value and
 * suggestions. Compile also serves the HTTP test that uploads a rule assembly.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System;
using Autofac;
using Microsoft.CSharp;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.ScriptRules.FormatParsers;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.Verification.ScriptRules;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Xunit;
using ProjectInformation = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.ProjectInformation;
using Role = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Role;
using Rules = Torlatix.WelleLia.Verification.App_GlobalResources.Rules;
using TemplateDateFormat = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateTimeFormat;
using TemplateDateRecordFormat = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.DateTimeRecordFormat;
using Document = Torlatix.WelleLia.Verification.Models.Document.Document;
using ServiceDocument = Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document;
using ScriptRule = Torlatix.WelleLia.Verification.Models.Document.Rules.ScriptRule;

/// <summary>
/// Script rules: a rule's compiled script run by ScriptRulesRunner in its own application domain
/// against the document, and the format parsers that read and write a text field's value for scripts.
/// </summary>
public class ScriptRulesTests
{
    /// <summary>
    /// The invoice document as the document model builds it from its template and data; the
    /// template's script rule 9 (alias "number" for the field Number) is given its assembly file.
    /// </summary>
    private static Document Invoice(string scriptFile)
    {
        // The template is read from the Data folder beside the test binaries. Its assembly list is
        // then replaced.
        var template = ReadXml<DocumentDefinition>("InvoiceTemplate.xml");
        // Only the rule with this RuleDefRef gets an assembly, under the file name the runner will
        // later ask the file service for.
        template.Assemblies = new Assemblies { ScriptRule = new[] { new ScriptRuleAssembly { RuleDefRef = @"1\2\9", FileName = scriptFile } } };
        // One validator factory feeds both the field map creator and the template info extractor.
        var validatorFactory = new ValidatorFactory();
        var mapCreator = new FieldMapCreator(new FieldFactory(new FieldCreators()), new RegionFactory(), validatorFactory, new FieldValueFactory());
        var builder = new DocumentBuilder(new DocumentConverters(), new DocumentMapsBuilder(new ErrorFactory(), mapCreator), new RuleMapBuilder(),
            new RuleExtractor(new RuleFactory(new RuleCreators())), new TemplateInfoExtractor(validatorFactory), new RuleLockExtractor(), new FieldLinksAnalyzer());
        // The director joins the service document's data with the changed template.
        return new DocumentBuildDirector(builder).Construct(ReadXml<ServiceDocument>("InvoiceDocument.xml"), template);
    }

    private static T ReadXml<T>(string name)
    {
        // The path is based on the application domain's base directory, not the current directory.
        // The reader is disposed after deserializing.
        using (var reader = File.OpenText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name)))
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
    }

    /// <summary>
    /// A rule script as the template designer compiles it, against the scripting interop.
    /// </summary>
    internal static byte[] Compile(string execute)
    {
        // A new guid name in the temp folder keeps parallel compilations apart.
        var parameters = new CompilerParameters { OutputAssembly = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".dll") };
        // The script must compile against the same interop assembly the tests load.
        parameters.ReferencedAssemblies.Add(typeof(TORLATIX.WelleLia.IRuleContext).Assembly.Location);
        // The given statements become the body of Execute(IRuleContext) in the class NumberOnFile.
        var source = "using TORLATIX.WelleLia; public class NumberOnFile { public void Execute(IRuleContext context) { " + execute + " } }";
        var compiled = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
        // Any compiler errors are joined into the failure message.
        Assert.False(compiled.Errors.HasErrors, string.Join("\n", compiled.Errors.Cast<CompilerError>()));
        // Only the bytes are kept. The temp file is deleted at once.
        var bytes = File.ReadAllBytes(compiled.PathToAssembly);
        File.Delete(compiled.PathToAssembly);
        return bytes;
    }

    /// <summary>
    /// The file service as the runner sees it: it hands over the template's files by name.
    /// </summary>
    private sealed class TemplateFiles : RealProxy
    {
        /// <summary>
        /// Assembly bytes keyed by file name.
        /// </summary>
        private readonly Dictionary<string, byte[]> _files;

        /// <summary>
        /// RealProxy intercepts every call on the IFileServiceWrapper interface.
        /// </summary>
        private TemplateFiles(Dictionary<string, byte[]> files) : base(typeof(IFileServiceWrapper)) => _files = files;

        /// <summary>
        /// The transparent proxy is cast to the interface and routes each call to Invoke.
        /// </summary>
        public static IFileServiceWrapper Create(Dictionary<string, byte[]> files) => (IFileServiceWrapper)new TemplateFiles(files).GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // Any other method comes back as a NotSupportedException, which the proxy throws to
            // the caller.
            if (call.MethodName != nameof(IFileServiceWrapper.LoadTemplateVersionedFileAsync))
                return new ReturnMessage(new NotSupportedException(call.MethodName), call);
            // The fifth argument is the file name. The bytes are returned as a completed task, and
            // a name that is not in the dictionary throws KeyNotFoundException.
            return new ReturnMessage(Task.FromResult(_files[(string)call.Args[4]]), null, 0, call.LogicalCallContext, call);
        }
    }

    /// <summary>
    /// Being Serializable lets remoting copy it by value into another application domain.
    /// </summary>
    [Serializable]
    private sealed class Request : IHttpContextProvider
    {
        /// <summary>
        /// Fixed answers: plain HTTP, no Windows authentication, no identity, no tenant and no
        /// extra headers.
        /// </summary>
        public string Scheme => "http";
        public bool IsWinAuth => false;
        public System.Security.Principal.IIdentity Identity => null;
        public string Tenant => null;
        public string UserHostAddress => "127.0.0.1";
        public Dictionary<string, string> GetAdditionalHeaders(string[] additionalHeaders = null) => new Dictionary<string, string>();
    }

    /// <summary>
    /// The columns are the Execute body, the number text expected afterwards, whether the field is
    /// marked changed, and the error expected on it.
    /// </summary>
    public static TheoryData<string, string, bool, string> Scripts => new TheoryData<string, string, bool, string>
    {
        // The rule writes its field and fails the check with its own message.
        { "var number = context.Field(\"number\"); number.Text = number.Text + \"/2024\"; context.CheckSucceeded = false; context.ErrorMessage = \"Invoice \" + number.Text + \" is not on file\";",
            "A-17/2024", true, "Invoice A-17/2024 is not on file" },
        // A field the rule settings do not name fails the check with the script API's message.
        { "context.Field(\"supplier\").Text = \"Acme\";",
            "A-17", false, "Script: " + Rules.ScriptFieldWithNameXNotFound.Replace("%0", "supplier") + " at TORLATIX.WelleLia.IField.Field(String _name)" },
        // The table's region leads to the table, whose items are its rows.
        { "context.CheckSucceeded = false; context.ErrorMessage = \"Rows: \" + context.Field(\"items\").Regions[0].Field.Items.Count;",
            "A-17", false, "Rows: 1" },
    };

    [Theory]
    [MemberData(nameof(Scripts))]
    public async Task ScriptRuleRunsAgainstTheDocumentAndReportsBack(string execute, string number, bool changed, string error)
    {
        // The file name must match the dictionary key the proxy serves.
        var document = Invoice("NumberOnFile.dll");
        // Single requires exactly one script rule in the document.
        var ruleId = document.Rules.Single(rule => rule.Value is ScriptRule).Key;
        // The number field is found by its id path.
        var numberField = (TextField)document.Fields.Values.Single(field => field.FieldIdPath == @"1\2");
        var fileService = TemplateFiles.Create(new Dictionary<string, byte[]> { ["NumberOnFile.dll"] = Compile(execute) });
        // The script domain cache is limited to one.
        var config = new CommonConfig { ScriptAppDomainCacheLimit = 1, ApplicationServer = "127.0.0.1:8081" };
        // Auth info for a logged-in operator in session 5, project 1 and role 2.
        var auth = new AuthInfoStorage
        {
            AuthTicket = "operator", CurrentRequestSessionId = 5, CurrentProject = new ProjectInformation { Id = 1 },
            CurrentRole = new Role { Id = 2 }, User = new WelleliaUser(3, "operator", "Olga Operator")
        };
        var contexts = new ContainerBuilder();
        // The creation context is registered keyed under its own type name.
        contexts.RegisterType<FcAuthAppDomainCreationContext>().Keyed<IAppDomainCreationContext>("FcAuthAppDomainCreationContext");

        ScriptRulesResult result;
        // The using blocks dispose the storage first, then the container.
        using (var scope = contexts.Build())
        using (var storage = new ScriptsStorage(new AppDomainCreationContextFactory(scope), config))
        {
            // Batch 1001 and task 0. The number field is both the rule's context and the active
            // field.
            result = await new ScriptRulesRunner(fileService, config, auth, storage).RunScriptRule(new Request(), 1001, 0, document,
                new RuleInfo { RuleId = ruleId, RuleContext = new[] { numberField.UniqueId }, ActiveFieldId = numberField.UniqueId });
        }

        // A value is found in two steps: the field map gives the parent id, and the chunk of that
        // parent holds the value by field id.
        var value = (TextFieldValue)result.Document.FieldValueChunks[result.Document.FieldsMap[numberField.UniqueId].ParentFieldId][numberField.UniqueId];
        Assert.Equal(number, value.Value);
        // Only the first script writes the field, so only that case lists it as changed.
        Assert.Equal(changed, result.StructureChanges.FieldsChanges.ChangedElementsIds.Contains(numberField.UniqueId));
        // Every case leaves an error on the number field. Two scripts set CheckSucceeded false,
        // and in the second case the error comes from the exception the script API throws.
        var check = result.StructureChanges.Errors[numberField.UniqueId];
        Assert.True(check.HasError);
        Assert.Equal(error, check.ErrorMessage);
    }

    /// <summary>
    /// Only "$" and "US$" are currency symbols, so "€5" is refused below.
    /// </summary>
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

    /// <summary>
    /// The field definition holds only its value definition. Every validator shares the same
    /// document definition.
    /// </summary>
    private static FieldValidator Validator(FieldValueDef valueDef) => new ValidatorFactory().Create(new FieldDef { ValueDef = valueDef }, Definition, null);

    /// <summary>
    /// The restriction is optional. Without one, no range is checked.
    /// </summary>
    private static NumberValidator NumberValidator(NumberRecordFormat format, NumberValueRestriction restriction = null) =>
        (NumberValidator)Validator(new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Number }, NumberFormat = new NumberFormat { RecordFormat = format, ValueResctriction = restriction } });

    private static CurrencyValidator CurrencyValidator(NumberRecordFormat format) =>
        (CurrencyValidator)Validator(new FieldValueDef { BasicValueInfo = new BasicValueInfo { Type = FieldDataType.Currency }, CurrencyFormat = new NumberFormat { RecordFormat = format } });

    /// <summary>
    /// With min and max both DateTime.MinValue, "25.12.2018" raises no range error. With 2000-2010,
    /// the same date parses but reports out of range.
    /// </summary>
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

    /// <summary>
    /// A refused input keeps its text as written as the normalized string. For example, "12a" stays
    /// "12a", with one error and no value.
    /// </summary>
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
        // Each case gets a fresh parser from its factory.
        var result = Parsers[format]().Parse(input);

        Assert.Equal(normalized, result.NormalizedString);
        // A null expected error means an empty error list. Otherwise exactly one error is
        // expected.
        Assert.Equal(error == null ? new string[0] : new[] { error }, result.FormatErrors.ToArray());
        if (value != null)
        {
            // Assert.Equal on objects also compares types. So 1500d needs the number parser to
            // give a double, and 12.5m needs the currency parser to give a decimal.
            Assert.Equal(value, result.Value.ValueObject);
        }
        // Only the ambiguous "06.12.2018" case expects suggestions. It gives two readings and no
        // value.
        Assert.Equal(suggestions ?? new string[0], result.Suggestions.ToArray());
    }
}
