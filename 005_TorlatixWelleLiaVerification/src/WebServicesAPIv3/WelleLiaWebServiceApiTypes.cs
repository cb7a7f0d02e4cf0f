#pragma warning disable 1591

namespace Torlatix.WelleLia.Verification.WebServicesAPIv3 {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Project {
        
        private int idField;
        
        private string nameField;
        
        private string guidField;
        
        private bool isTestProjectField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        /// <remarks/>
        public bool IsTestProject {
            get {
                return this.isTestProjectField;
            }
            set {
                this.isTestProjectField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class ProcessingStage {
        
        private int idField;
        
        private int externalIdField;
        
        private int projectIdField;
        
        private int batchTypeIdField;
        
        private int typeField;
        
        private string nameField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        /// <remarks/>
        public int BatchTypeId {
            get {
                return this.batchTypeIdField;
            }
            set {
                this.batchTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Template {
        
        private int idField;
        
        private string nameField;
        
        private int versionField;
        
        private bool isDisabledField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public bool IsDisabled {
            get {
                return this.isDisabledField;
            }
            set {
                this.isDisabledField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class RegistrationPropertyDef {
        
        private int idField;
        
        private string nameField;
        
        private bool isRequiredField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsRequired {
            get {
                return this.isRequiredField;
            }
            set {
                this.isRequiredField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class BatchType {
        
        private int idField;
        
        private string nameField;
        
        private string descriptionField;
        
        private RegistrationPropertyDef[] propertyDefsField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RegistrationPropertyDef[] PropertyDefs {
            get {
                return this.propertyDefsField;
            }
            set {
                this.propertyDefsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class BatchTypeIdentity {
        
        private int idField;
        
        private int projectIdField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class RegistrationProperty {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Page {
        
        private int idField;
        
        private int pageIndexField;
        
        private string sourceFileNameField;
        
        private int sourcePageNumberField;
        
        private int sourceTypeField;
        
        private string sourceDetailsField;
        
        private string commentField;
        
        private string errorTextField;
        
        private string externalIdField;
        
        private bool hasAttachmentsField;
        
        private int uncertainSymbolsField;
        
        private int verificationSymbolsField;
        
        private int totalSymbolsField;
        
        private int fileVersionField;
        
        private int flagsField;
        
        private int imageWidthField;
        
        private int imageHeightField;
        
        private string originalImageFileNameField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int PageIndex {
            get {
                return this.pageIndexField;
            }
            set {
                this.pageIndexField = value;
            }
        }
        
        /// <remarks/>
        public string SourceFileName {
            get {
                return this.sourceFileNameField;
            }
            set {
                this.sourceFileNameField = value;
            }
        }
        
        /// <remarks/>
        public int SourcePageNumber {
            get {
                return this.sourcePageNumberField;
            }
            set {
                this.sourcePageNumberField = value;
            }
        }
        
        /// <remarks/>
        public int SourceType {
            get {
                return this.sourceTypeField;
            }
            set {
                this.sourceTypeField = value;
            }
        }
        
        /// <remarks/>
        public string SourceDetails {
            get {
                return this.sourceDetailsField;
            }
            set {
                this.sourceDetailsField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAttachments {
            get {
                return this.hasAttachmentsField;
            }
            set {
                this.hasAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        public int UncertainSymbols {
            get {
                return this.uncertainSymbolsField;
            }
            set {
                this.uncertainSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public int VerificationSymbols {
            get {
                return this.verificationSymbolsField;
            }
            set {
                this.verificationSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public int TotalSymbols {
            get {
                return this.totalSymbolsField;
            }
            set {
                this.totalSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public int FileVersion {
            get {
                return this.fileVersionField;
            }
            set {
                this.fileVersionField = value;
            }
        }
        
        /// <remarks/>
        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        public int ImageWidth {
            get {
                return this.imageWidthField;
            }
            set {
                this.imageWidthField = value;
            }
        }
        
        /// <remarks/>
        public int ImageHeight {
            get {
                return this.imageHeightField;
            }
            set {
                this.imageHeightField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalImageFileName {
            get {
                return this.originalImageFileNameField;
            }
            set {
                this.originalImageFileNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class OrderItem {
        
        private int idField;
        
        private int indexField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Document {
        
        private int idField;
        
        private int batchIdField;
        
        private int parentIdField;
        
        private int docIndexField;
        
        private string templateNameField;
        
        private int processingStageTypeField;
        
        private string commentField;
        
        private Page[] pagesField;
        
        private bool isProcessedField;
        
        private bool hasProcessingErrorsField;
        
        private bool hasDocumentErrorsField;
        
        private string errorTextField;
        
        private string externalIdField;
        
        private RegistrationProperty[] propertiesField;
        
        private int priorityField;
        
        private int fileVersionField;
        
        private int ownerIdField;
        
        private int stageExternalIdField;
        
        private int taskIdField;
        
        private int uncertainSymbolsField;
        
        private int recognizedSymbolsCountField;
        
        private int prohibitedUserIdField;
        
        private int previousStageIdField;
        
        private int verificationSymbolsField;
        
        private int totalSymbolsField;
        
        private bool hasErrorsField;
        
        private bool hasWarningsField;
        
        private bool hasAssemblingErrorsField;
        
        private bool hasAttachmentsField;
        
        private int flagsField;
        
        private OrderItem[] childrenOrderField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int BatchId {
            get {
                return this.batchIdField;
            }
            set {
                this.batchIdField = value;
            }
        }
        
        /// <remarks/>
        public int ParentId {
            get {
                return this.parentIdField;
            }
            set {
                this.parentIdField = value;
            }
        }
        
        /// <remarks/>
        public int DocIndex {
            get {
                return this.docIndexField;
            }
            set {
                this.docIndexField = value;
            }
        }
        
        /// <remarks/>
        public string TemplateName {
            get {
                return this.templateNameField;
            }
            set {
                this.templateNameField = value;
            }
        }
        
        /// <remarks/>
        public int ProcessingStageType {
            get {
                return this.processingStageTypeField;
            }
            set {
                this.processingStageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Page[] Pages {
            get {
                return this.pagesField;
            }
            set {
                this.pagesField = value;
            }
        }
        
        /// <remarks/>
        public bool IsProcessed {
            get {
                return this.isProcessedField;
            }
            set {
                this.isProcessedField = value;
            }
        }
        
        /// <remarks/>
        public bool HasProcessingErrors {
            get {
                return this.hasProcessingErrorsField;
            }
            set {
                this.hasProcessingErrorsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasDocumentErrors {
            get {
                return this.hasDocumentErrorsField;
            }
            set {
                this.hasDocumentErrorsField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalId {
            get {
                return this.externalIdField;
            }
            set {
                this.externalIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RegistrationProperty[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        /// <remarks/>
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public int FileVersion {
            get {
                return this.fileVersionField;
            }
            set {
                this.fileVersionField = value;
            }
        }
        
        /// <remarks/>
        public int OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        /// <remarks/>
        public int StageExternalId {
            get {
                return this.stageExternalIdField;
            }
            set {
                this.stageExternalIdField = value;
            }
        }
        
        /// <remarks/>
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        public int UncertainSymbols {
            get {
                return this.uncertainSymbolsField;
            }
            set {
                this.uncertainSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public int RecognizedSymbolsCount {
            get {
                return this.recognizedSymbolsCountField;
            }
            set {
                this.recognizedSymbolsCountField = value;
            }
        }
        
        /// <remarks/>
        public int ProhibitedUserId {
            get {
                return this.prohibitedUserIdField;
            }
            set {
                this.prohibitedUserIdField = value;
            }
        }
        
        /// <remarks/>
        public int PreviousStageId {
            get {
                return this.previousStageIdField;
            }
            set {
                this.previousStageIdField = value;
            }
        }
        
        /// <remarks/>
        public int VerificationSymbols {
            get {
                return this.verificationSymbolsField;
            }
            set {
                this.verificationSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public int TotalSymbols {
            get {
                return this.totalSymbolsField;
            }
            set {
                this.totalSymbolsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasErrors {
            get {
                return this.hasErrorsField;
            }
            set {
                this.hasErrorsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasWarnings {
            get {
                return this.hasWarningsField;
            }
            set {
                this.hasWarningsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAssemblingErrors {
            get {
                return this.hasAssemblingErrorsField;
            }
            set {
                this.hasAssemblingErrorsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAttachments {
            get {
                return this.hasAttachmentsField;
            }
            set {
                this.hasAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public OrderItem[] ChildrenOrder {
            get {
                return this.childrenOrderField;
            }
            set {
                this.childrenOrderField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Batch {
        
        private int idField;
        
        private string nameField;
        
        private int projectIdField;
        
        private int batchTypeIdField;
        
        private int priorityField;
        
        private RegistrationProperty[] propertiesField;
        
        private string descriptionField;
        
        private long creationDateField;
        
        private int documentsCountField;
        
        private int pagesCountField;
        
        private int recognizedSymbolsCountField;
        
        private int verificationSymbolsCountField;
        
        private int uncertainSymbolsCountField;
        
        private int assembledDocumentsCountField;
        
        private int recognizedDocumentsCountField;
        
        private int verifiedDocumentsCountField;
        
        private int exportedDocumentsCountField;
        
        private int stageExternalIdField;
        
        private string errorTextField;
        
        private int ownerIdField;
        
        private int creatorIdField;
        
        private long sLAStartDateField;
        
        private long sLAExpirationDateField;
        
        private int elapsedProcessingSecondsField;
        
        private bool hasAttachmentsField;
        
        private bool hasDocumentResultsField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        /// <remarks/>
        public int BatchTypeId {
            get {
                return this.batchTypeIdField;
            }
            set {
                this.batchTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public RegistrationProperty[] Properties {
            get {
                return this.propertiesField;
            }
            set {
                this.propertiesField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public long CreationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }
        
        /// <remarks/>
        public int DocumentsCount {
            get {
                return this.documentsCountField;
            }
            set {
                this.documentsCountField = value;
            }
        }
        
        /// <remarks/>
        public int PagesCount {
            get {
                return this.pagesCountField;
            }
            set {
                this.pagesCountField = value;
            }
        }
        
        /// <remarks/>
        public int RecognizedSymbolsCount {
            get {
                return this.recognizedSymbolsCountField;
            }
            set {
                this.recognizedSymbolsCountField = value;
            }
        }
        
        /// <remarks/>
        public int VerificationSymbolsCount {
            get {
                return this.verificationSymbolsCountField;
            }
            set {
                this.verificationSymbolsCountField = value;
            }
        }
        
        /// <remarks/>
        public int UncertainSymbolsCount {
            get {
                return this.uncertainSymbolsCountField;
            }
            set {
                this.uncertainSymbolsCountField = value;
            }
        }
        
        /// <remarks/>
        public int AssembledDocumentsCount {
            get {
                return this.assembledDocumentsCountField;
            }
            set {
                this.assembledDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        public int RecognizedDocumentsCount {
            get {
                return this.recognizedDocumentsCountField;
            }
            set {
                this.recognizedDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        public int VerifiedDocumentsCount {
            get {
                return this.verifiedDocumentsCountField;
            }
            set {
                this.verifiedDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        public int ExportedDocumentsCount {
            get {
                return this.exportedDocumentsCountField;
            }
            set {
                this.exportedDocumentsCountField = value;
            }
        }
        
        /// <remarks/>
        public int StageExternalId {
            get {
                return this.stageExternalIdField;
            }
            set {
                this.stageExternalIdField = value;
            }
        }
        
        /// <remarks/>
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        /// <remarks/>
        public int OwnerId {
            get {
                return this.ownerIdField;
            }
            set {
                this.ownerIdField = value;
            }
        }
        
        /// <remarks/>
        public int CreatorId {
            get {
                return this.creatorIdField;
            }
            set {
                this.creatorIdField = value;
            }
        }
        
        /// <remarks/>
        public long SLAStartDate {
            get {
                return this.sLAStartDateField;
            }
            set {
                this.sLAStartDateField = value;
            }
        }
        
        /// <remarks/>
        public long SLAExpirationDate {
            get {
                return this.sLAExpirationDateField;
            }
            set {
                this.sLAExpirationDateField = value;
            }
        }
        
        /// <remarks/>
        public int ElapsedProcessingSeconds {
            get {
                return this.elapsedProcessingSecondsField;
            }
            set {
                this.elapsedProcessingSecondsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAttachments {
            get {
                return this.hasAttachmentsField;
            }
            set {
                this.hasAttachmentsField = value;
            }
        }
        
        /// <remarks/>
        public bool HasDocumentResults {
            get {
                return this.hasDocumentResultsField;
            }
            set {
                this.hasDocumentResultsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class LogRecord {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class LicenseCustomFeature {
        
        private string nameField;
        
        private string valueField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class ServerRequest {
        
        private int idField;
        
        private int taskIdField;
        
        private int sessionIdField;
        
        private int batchIdField;
        
        private int statusField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int TaskId {
            get {
                return this.taskIdField;
            }
            set {
                this.taskIdField = value;
            }
        }
        
        /// <remarks/>
        public int SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        /// <remarks/>
        public int BatchId {
            get {
                return this.batchIdField;
            }
            set {
                this.batchIdField = value;
            }
        }
        
        /// <remarks/>
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Queue {
        
        private int idField;
        
        private string nameField;
        
        private int stageTypeField;
        
        private int tasksCountField;
        
        private int userTasksCountField;
        
        private int postponedTaskCountField;
        
        private bool isEnabledField;
        
        private int maxPriorityField;
        
        private string parentNameField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int StageType {
            get {
                return this.stageTypeField;
            }
            set {
                this.stageTypeField = value;
            }
        }
        
        /// <remarks/>
        public int TasksCount {
            get {
                return this.tasksCountField;
            }
            set {
                this.tasksCountField = value;
            }
        }
        
        /// <remarks/>
        public int UserTasksCount {
            get {
                return this.userTasksCountField;
            }
            set {
                this.userTasksCountField = value;
            }
        }
        
        /// <remarks/>
        public int PostponedTaskCount {
            get {
                return this.postponedTaskCountField;
            }
            set {
                this.postponedTaskCountField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
        
        /// <remarks/>
        public int MaxPriority {
            get {
                return this.maxPriorityField;
            }
            set {
                this.maxPriorityField = value;
            }
        }
        
        /// <remarks/>
        public string ParentName {
            get {
                return this.parentNameField;
            }
            set {
                this.parentNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Role {
        
        private int idField;
        
        private string nameField;
        
        private int typeField;
        
        private int projectIdField;
        
        private int attributesField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        /// <remarks/>
        public int Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class Task {
        
        private int idField;
        
        private int projectIdField;
        
        private int batchTypeIdField;
        
        private int batchIdField;
        
        private int priorityField;
        
        private uint statusField;
        
        private long creationTimeField;
        
        private long modificationTimeField;
        
        private string commentField;
        
        private int stageTypeField;
        
        private int userIdField;
        
        private int flagsField;
        
        private int creatorIdField;
        
        private string batchNameField;
        
        private int stageExternalIdField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int ProjectId {
            get {
                return this.projectIdField;
            }
            set {
                this.projectIdField = value;
            }
        }
        
        /// <remarks/>
        public int BatchTypeId {
            get {
                return this.batchTypeIdField;
            }
            set {
                this.batchTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public int BatchId {
            get {
                return this.batchIdField;
            }
            set {
                this.batchIdField = value;
            }
        }
        
        /// <remarks/>
        public int Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public uint Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public long CreationTime {
            get {
                return this.creationTimeField;
            }
            set {
                this.creationTimeField = value;
            }
        }
        
        /// <remarks/>
        public long ModificationTime {
            get {
                return this.modificationTimeField;
            }
            set {
                this.modificationTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public int StageType {
            get {
                return this.stageTypeField;
            }
            set {
                this.stageTypeField = value;
            }
        }
        
        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public int Flags {
            get {
                return this.flagsField;
            }
            set {
                this.flagsField = value;
            }
        }
        
        /// <remarks/>
        public int CreatorId {
            get {
                return this.creatorIdField;
            }
            set {
                this.creatorIdField = value;
            }
        }
        
        /// <remarks/>
        public string BatchName {
            get {
                return this.batchNameField;
            }
            set {
                this.batchNameField = value;
            }
        }
        
        /// <remarks/>
        public int StageExternalId {
            get {
                return this.stageExternalIdField;
            }
            set {
                this.stageExternalIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class User {
        
        private int idField;
        
        private string nameField;
        
        private string fullNameField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string FullName {
            get {
                return this.fullNameField;
            }
            set {
                this.fullNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class TicketInfo {
        
        private int ticketIdField;
        
        private string licenseNumberField;
        
        private int stationTypeField;
        
        private long expirationDateField;
        
        private long expirationPeriodField;
        
        private uint availableModulesField;
        
        private int issuedForSessionIdField;
        
        private string signatureField;
        
        private LicenseCustomFeature[] customFeaturesField;
        
        /// <remarks/>
        public int TicketId {
            get {
                return this.ticketIdField;
            }
            set {
                this.ticketIdField = value;
            }
        }
        
        /// <remarks/>
        public string LicenseNumber {
            get {
                return this.licenseNumberField;
            }
            set {
                this.licenseNumberField = value;
            }
        }
        
        /// <remarks/>
        public int StationType {
            get {
                return this.stationTypeField;
            }
            set {
                this.stationTypeField = value;
            }
        }
        
        /// <remarks/>
        public long ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
            }
        }
        
        /// <remarks/>
        public long ExpirationPeriod {
            get {
                return this.expirationPeriodField;
            }
            set {
                this.expirationPeriodField = value;
            }
        }
        
        /// <remarks/>
        public uint AvailableModules {
            get {
                return this.availableModulesField;
            }
            set {
                this.availableModulesField = value;
            }
        }
        
        /// <remarks/>
        public int IssuedForSessionId {
            get {
                return this.issuedForSessionIdField;
            }
            set {
                this.issuedForSessionIdField = value;
            }
        }
        
        /// <remarks/>
        public string Signature {
            get {
                return this.signatureField;
            }
            set {
                this.signatureField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public LicenseCustomFeature[] CustomFeatures {
            get {
                return this.customFeaturesField;
            }
            set {
                this.customFeaturesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class File {
        
        private string nameField;
        
        private byte[] bytesField;
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Bytes {
            get {
                return this.bytesField;
            }
            set {
                this.bytesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class UserIdentity {
        
        private string tenantField;
        
        private string nameField;
        
        /// <remarks/>
        public string Tenant {
            get {
                return this.tenantField;
            }
            set {
                this.tenantField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}

#pragma warning restore 1591
