// Stands in for the server's scripting interop library (COM type library TORLATIX.WelleLia), which no
// registry serves. Written from the classes of 005 ScriptRules/ControllerInterop that implement and call it.

namespace TORLATIX.WelleLia
{
    public interface IBatch
    {
        void MovePage(IDocument sourceDocument, IDocument targetDocument, int sourcePageIndex, int targetPageIndex);
        void MoveDocument(IDocument sourceDocument, int targetPosition);
        IDocument CreateDocumentFromPage(int documentIndex, IPage sourcePage);
        void DeleteDocument(IDocument document);
        void DeletePage(IPage page);
        void CleanRecognitionResults(IDocument document);
        IPage CreatePageFromImage(IPictureObject picture, object document = null, object position = null, object pageOriginInfo = null);
        void ApplySectionTemplate(string documentTemplateName, string sectionTemplateName, string pages);
        string BatchTypeName { get; }
        IDocuments Documents { get; }
        int DocumentsCount { get; }
        IBatchItem AsBatchItem { get; }
        ILayoutTrainingBatch AsLayoutTrainingBatch { get; }
        string get_RegistrationProperty(string name);
        IProperties RegistrationProperties { get; }
        int Id { get; }
        string Name { get; set; }
        IProperties Properties { get; }
        string Comment { get; set; }
        IProject Project { get; }
        TProcessingPriority Priority { get; set; }
        IUserAttachments Attachments { get; }
        IStageInfo StageInfo { get; }
        object CreationDate { get; }
        IPrincipal CreatedBy { get; }
        object SlaStartDate { get; set; }
        object SlaExpirationDate { get; set; }
        int SlaWarningPeriod { get; set; }
    }

    public interface IBatchExtended : IBatch
    {
        int BatchTypeId { get; }
    }

    public interface IBatchItem
    {
    }

    public interface ILayoutTrainingBatch
    {
    }

    public interface IProject
    {
        IDocumentDefinitionInfoArray GetDocumentDefinitions(object reserved = null);
        string Name { get; }
        IPrincipals Principals { get; }
        string ExportRootPath { get; }
        int Id { get; }
        string Path { get; }
        IProperties EnvironmentVariables { get; }
        int TenantId { get; }
    }

    public interface IPrincipal
    {
        string Name { get; }
        int Id { get; }
        TPrincipalType Type { get; }
    }

    public interface IPrincipals
    {
    }

    public interface IStageInfo
    {
        int StageId { get; }
        string StageName { get; }
        int TaskId { get; }
        int PrincipalId { get; }
    }

    public interface IUserSessionInfo
    {
        int SessionId { get; }
        int PrincipalId { get; }
        string UserName { get; }
        int RoleId { get; }
    }

    public interface IUserAttachments
    {
        bool Has(string name);
        IUserAttachment Get(string name);
        IUserAttachment AddNew(string name);
        void Delete(string name);
        IVARIANTArray Names { get; }
        bool IsEmpty { get; }
    }

    /// <summary>
    /// Default COM interface of an attachment the script definition hands out.
    /// </summary>
    public interface IAttachment
    {
    }

    public interface IUserAttachment : IAttachment
    {
        void SetSize(int size);
        void ToFile(string fileName);
        void FromFile(string fileName);
        void UploadAttachment();
        byte[] ReadAsStream();
        TCodePage CodePage { get; set; }
        byte this[int index] { get; set; }
        int Count { get; }
        string Name { get; }
        string AsString { get; set; }
    }

    public interface IScriptDefinitionContext
    {
        IUserAttachment LoadFile(string fileName);
        IScriptDefinitionContext ProjectRootContext { get; }
        IProject Project { get; }
    }
}
