// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

namespace TORLATIX.WelleLia
{
    public interface IDocument
    {
        object Property(string name);
        IField Field(string _name);
        bool HasField(string _name);
        void SaveAs(string _fileName, object _options = null);
        object IndexedItemValue(string Name);
        bool IsModuleAllowedByLicense(string _authorId, string _moduleName);
        IExportImageSavingOptions NewImageSavingOptions();
        IVARIANTArray IndexedItemValues(string _name);
        void CheckRules();
        void Repair(object _reserved = null);
        byte[] SaveAsStream(object _options = null);
        void SaveXmlToFile(string _fileName);
        void SaveXmlToFileStorage();
        void AddFileToExportResults(string _file, string _name, bool _replaceIfExists);
        void ApplyTemplate(string _templateName);
        IPages Pages { get; }
        IFields Children { get; }
        IFields Sections { get; }
        IBatchItem AsBatchItem { get; }
        bool IsAssembled { get; }
        bool IsVerified { get; }
        bool IsExported { get; }
        string TemplateName { get; }
        string DefinitionName { get; }
        string ProcessingErrors { get; }
        string ProcessingWarnings { get; }
        int TotalSymbolsCount { get; }
        int RecognizedSymbolsCount { get; }
        int UncertainSymbolsCount { get; }
        int SymbolsForVerificationCount { get; }
        string Id { get; }
        string BatchName { get; }
        IBatch Batch { get; }
        IProperties Properties { get; }
        string get_RegistrationProperty(string name);
        IProperties RegistrationProperties { get; }
        IActionResult Action { get; }
        IAssemblingErrors AssemblingErrors { get; }
        bool IsExcludedFromAutomaticAssembling { get; set; }
        string Comment { get; set; }
        bool HasErrors { get; }
        bool HasWarnings { get; }
        IStageInfo StageInfo { get; }
        int Index { get; }
        TProcessingPriority Priority { get; set; }
        IDocumentDefinitionInfo DocumentDefinition { get; }
        bool IsRecognized { get; }
        bool IsAnalyzed { get; }
        bool HasUnpreparedImages { get; }
        IRuleErrors RuleErrors { get; }
        IUserAttachments Attachments { get; }
        int InternalId { get; }
        IStageInfo PreviousStageInfo { get; }
        int ProhibitedUserId { get; }
        bool IsUsedForTraining { get; set; }
    }

    public interface IDocuments
    {
    }

    public interface IPage
    {
        void SaveAs(string _fileName, object _options = null);
        void ReplaceImage(IPictureObject _newPicture);
        void MarkAsAnnex();
        void SaveSourceFile(string filename);
        void SaveXmlTextToFile(string _fileName);
        void SaveXmlTextToFileStorage();
        void ApplyImageEnhancementProfile(string _name);
        void RevertToOriginalImage();
        ILayoutTrainingBatch GetLayoutTrainingBatch();
        string ImageSourceType { get; }
        string ImageSource { get; }
        int ImageSourcePageNumber { get; }
        string ImageSourceFileSubPath { get; }
        IRect Rect { get; }
        bool ExcludedFromDocumentImage { get; set; }
        string SectionName { get; }
        string TemplateName { get; }
        string Id { get; }
        IPictureObject Picture { get; }
        bool IsAnalyzed { get; }
        IDocument Document { get; }
        int Index { get; }
        IBatchItem AsBatchItem { get; }
        IMatchedSectionInfo MatchedSection { get; }
        IUserAttachments Attachments { get; }
        string Comment { get; set; }
        int InternalId { get; }
        int SourceImageRotation { get; }
        string FullText { get; }
        IRects FullTextCharRects { get; }
        string ReferenceClassName { get; set; }
        string ResultClassName { get; set; }
        string SourceFileGUID { get; }
        bool SectionNeedVerification { get; set; }
        bool IsResultClassConfident { get; set; }
        bool HasOriginalImage { get; }
    }

    public interface IPages
    {
        IPage this[int index] { get; }
        int Count { get; }
    }

    public interface IProperties
    {
        string Get(string name);
        void Set(string name, string value);
        bool Has(string name);
        void Delete(string name);
        IProperty this[int index] { get; }
        int Count { get; }
    }

    public interface IProperty
    {
        string Value { get; }
        string Name { get; }
    }

    public interface IExportRegistrationProperties
    {
    }

    public interface IExportRegistrationProperty
    {
    }

    public interface IAssemblingError
    {
        TAssemblingErrorType Type { get; }
        string Description { get; }
        string SectionName { get; }
        int Position { get; }
        int Weight { get; }
    }

    public interface IAssemblingErrors
    {
        void AddSectionOmittedError(int _position, string _sectionName, object _description = null);
        void AddRedundantPageError(int _position, object _description = null);
        void AddCustomError(string _description, object _weight = null);
        IAssemblingError this[int index] { get; }
        int Count { get; }
    }

    public interface IRuleError
    {
        IFields GetFields();
        string Message { get; }
        bool IsWarning { get; }
        TRuleErrorType Type { get; }
        string RuleName { get; }
        IRuleTags RuleTags { get; }
    }

    public interface IRuleErrors
    {
        IRuleError this[int index] { get; }
        int Count { get; }
    }

    public interface IRuleTags
    {
    }

    public interface IDocumentDefinitionInfo
    {
        string Name { get; }
        int Version { get; }
        ISectionDefinitionInfoArray SectionsInDefinition { get; }
    }

    public interface IDocumentDefinitionInfoArray
    {
        IDocumentDefinitionInfo this[int index] { get; }
        int Count { get; }
    }

    public interface ISectionDefinitionInfo
    {
        string Name { get; }
        bool IsFlexible { get; }
    }

    public interface ISectionDefinitionInfoArray
    {
        ISectionDefinitionInfo this[int index] { get; }
        int Count { get; }
    }

    public interface IMatchedSectionInfo
    {
    }

    public interface IActionResult
    {
    }

    public interface IExportImageSavingOptions
    {
    }
}
