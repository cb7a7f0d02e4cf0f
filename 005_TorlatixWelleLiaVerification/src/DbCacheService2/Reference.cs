namespace Torlatix.WelleLia.Verification.DbCacheService2 {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DBCacheV2Soap", Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class DBCacheV2 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback SearchOperationCompleted;
        
        private System.Threading.SendOrPostCallback LookupOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateRecordOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRecordOperationCompleted;
        
        /// <remarks/>
        public DBCacheV2() {
            this.Url = "http://localhost/WelleLia/Server/API/DbCache";
        }
        
        /// <remarks/>
        public event SearchCompletedEventHandler SearchCompleted;
        
        /// <remarks/>
        public event LookupCompletedEventHandler LookupCompleted;
        
        /// <remarks/>
        public event AddRecordCompletedEventHandler AddRecordCompleted;
        
        /// <remarks/>
        public event UpdateRecordCompletedEventHandler UpdateRecordCompleted;
        
        /// <remarks/>
        public event DeleteRecordCompletedEventHandler DeleteRecordCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#Search", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SearchResultRow[] Search(int projectId, int templateId, int templateVersion, string cacheName, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] SearchPair[] filters, int maxRows) {
            object[] results = this.Invoke("Search", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        filters,
                        maxRows});
            return ((SearchResultRow[])(results[0]));
        }
        
        /// <remarks/>
        public void SearchAsync(int projectId, int templateId, int templateVersion, string cacheName, SearchPair[] filters, int maxRows) {
            this.SearchAsync(projectId, templateId, templateVersion, cacheName, filters, maxRows, null);
        }
        
        /// <remarks/>
        public void SearchAsync(int projectId, int templateId, int templateVersion, string cacheName, SearchPair[] filters, int maxRows, object userState) {
            if ((this.SearchOperationCompleted == null)) {
                this.SearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchOperationCompleted);
            }
            this.InvokeAsync("Search", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        filters,
                        maxRows}, this.SearchOperationCompleted, userState);
        }
        
        private void OnSearchOperationCompleted(object arg) {
            if ((this.SearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SearchCompleted(this, new SearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#Lookup", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("result", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public LookupResultRow[] Lookup(int projectId, int templateId, int templateVersion, string cacheName, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] SearchPair[] filters, string editableFieldName, int editableFieldCursorPos, bool allowMultipleColumnResults) {
            object[] results = this.Invoke("Lookup", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        filters,
                        editableFieldName,
                        editableFieldCursorPos,
                        allowMultipleColumnResults});
            return ((LookupResultRow[])(results[0]));
        }
        
        /// <remarks/>
        public void LookupAsync(int projectId, int templateId, int templateVersion, string cacheName, SearchPair[] filters, string editableFieldName, int editableFieldCursorPos, bool allowMultipleColumnResults) {
            this.LookupAsync(projectId, templateId, templateVersion, cacheName, filters, editableFieldName, editableFieldCursorPos, allowMultipleColumnResults, null);
        }
        
        /// <remarks/>
        public void LookupAsync(int projectId, int templateId, int templateVersion, string cacheName, SearchPair[] filters, string editableFieldName, int editableFieldCursorPos, bool allowMultipleColumnResults, object userState) {
            if ((this.LookupOperationCompleted == null)) {
                this.LookupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLookupOperationCompleted);
            }
            this.InvokeAsync("Lookup", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        filters,
                        editableFieldName,
                        editableFieldCursorPos,
                        allowMultipleColumnResults}, this.LookupOperationCompleted, userState);
        }
        
        private void OnLookupOperationCompleted(object arg) {
            if ((this.LookupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LookupCompleted(this, new LookupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#AddRecord", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string AddRecord(int projectId, int templateId, int templateVersion, string cacheName, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] columns, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] values, string comment) {
            object[] results = this.Invoke("AddRecord", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        columns,
                        values,
                        comment});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddRecordAsync(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values, string comment) {
            this.AddRecordAsync(projectId, templateId, templateVersion, cacheName, columns, values, comment, null);
        }
        
        /// <remarks/>
        public void AddRecordAsync(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values, string comment, object userState) {
            if ((this.AddRecordOperationCompleted == null)) {
                this.AddRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddRecordOperationCompleted);
            }
            this.InvokeAsync("AddRecord", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        columns,
                        values,
                        comment}, this.AddRecordOperationCompleted, userState);
        }
        
        private void OnAddRecordOperationCompleted(object arg) {
            if ((this.AddRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddRecordCompleted(this, new AddRecordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#UpdateRecord", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateRecord(int projectId, int templateId, int templateVersion, string cacheName, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] columns, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] values) {
            this.Invoke("UpdateRecord", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        columns,
                        values});
        }
        
        /// <remarks/>
        public void UpdateRecordAsync(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values) {
            this.UpdateRecordAsync(projectId, templateId, templateVersion, cacheName, columns, values, null);
        }
        
        /// <remarks/>
        public void UpdateRecordAsync(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values, object userState) {
            if ((this.UpdateRecordOperationCompleted == null)) {
                this.UpdateRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateRecordOperationCompleted);
            }
            this.InvokeAsync("UpdateRecord", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        columns,
                        values}, this.UpdateRecordOperationCompleted, userState);
        }
        
        private void OnUpdateRecordOperationCompleted(object arg) {
            if ((this.UpdateRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#DeleteRecord", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteRecord(int projectId, int templateId, int templateVersion, string cacheName, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] columns, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] values) {
            this.Invoke("DeleteRecord", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        columns,
                        values});
        }
        
        /// <remarks/>
        public void DeleteRecordAsync(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values) {
            this.DeleteRecordAsync(projectId, templateId, templateVersion, cacheName, columns, values, null);
        }
        
        /// <remarks/>
        public void DeleteRecordAsync(int projectId, int templateId, int templateVersion, string cacheName, string[] columns, string[] values, object userState) {
            if ((this.DeleteRecordOperationCompleted == null)) {
                this.DeleteRecordOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRecordOperationCompleted);
            }
            this.InvokeAsync("DeleteRecord", new object[] {
                        projectId,
                        templateId,
                        templateVersion,
                        cacheName,
                        columns,
                        values}, this.DeleteRecordOperationCompleted, userState);
        }
        
        private void OnDeleteRecordOperationCompleted(object arg) {
            if ((this.DeleteRecordCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRecordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class SearchPair {
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        /// <remarks/>
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class SearchResultRow {
        
        private SearchPair[] fieldsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public SearchPair[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class LookupResultRow {
        
        private LookupResultField[] resultFieldsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public LookupResultField[] ResultFields {
            get {
                return this.resultFieldsField;
            }
            set {
                this.resultFieldsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:http://www.torlatix.com/WelleLia")]
    public partial class LookupResultField {
        
        private string fieldNameField;
        
        private string fieldValueField;
        
        private string symbolHitsField;
        
        /// <remarks/>
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }
        
        /// <remarks/>
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
        
        /// <remarks/>
        public string SymbolHits {
            get {
                return this.symbolHitsField;
            }
            set {
                this.symbolHitsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SearchResultRow[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SearchResultRow[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LookupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LookupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public LookupResultRow[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((LookupResultRow[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    // No GetColumns method survives and none is called, so its result type is unknown: these
    // event-args keep the raw results only.
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetColumnsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetColumnsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void SearchCompletedEventHandler(object sender, SearchCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void LookupCompletedEventHandler(object sender, LookupCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void AddRecordCompletedEventHandler(object sender, AddRecordCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdateRecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void UpdateDataSetCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void DeleteRecordCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.3752.0")]
    public delegate void GetColumnsCompletedEventHandler(object sender, GetColumnsCompletedEventArgs e);
}
