#pragma warning disable 1591

namespace Torlatix.WelleLia.Verification.WebServicesAPIv3 {
    
    
    public partial class WelleLiaWebServiceApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// MoveBatchItem has no return value, so its completion uses plain AsyncCompletedEventArgs,
        /// and errors arrive only through Error.
        /// </summary>
        private void OnMoveBatchItemOperationCompleted(object arg) {
            if ((this.MoveBatchItemCompleted != null)) {
                // InvokeAsync always hands its completion callback an InvokeCompletedEventArgs, so
                // this cast holds for every call made through it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveBatchItemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Invoke finds this method by the name passed to it, so the string in the body must equal
        /// the C# method name. The SOAPAction header is "#ProcessBatch", and request and response
        /// elements use the namespace given here. Renaming the method alone breaks the call at run
        /// time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#ProcessBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ProcessBatch(int sessionId, int batchId) {
            // No result element is read. Progress of the batch is read separately through
            // GetBatchPercentCompleted.
            this.Invoke("ProcessBatch", new object[] {
                        sessionId,
                        batchId});
        }
        
        /// <summary>
        /// The Begin method returns at once. The response is read, and any fault thrown, only when
        /// EndProcessBatch is called with the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginProcessBatch(int sessionId, int batchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ProcessBatch", new object[] {
                        sessionId,
                        batchId}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned, but the call still has to be ended here to observe a failure.
        /// </summary>
        public void EndProcessBatch(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This overload passes a null userState. Only one such ProcessBatch call may be
        /// outstanding on this instance at a time.
        /// </summary>
        public void ProcessBatchAsync(int sessionId, int batchId) {
            this.ProcessBatchAsync(sessionId, batchId, null);
        }
        
        public void ProcessBatchAsync(int sessionId, int batchId, object userState) {
            // The callback delegate is built on first use and reused for every later
            // ProcessBatchAsync call. InvokeAsync captures the current SynchronizationContext
            // through an AsyncOperation, so the completion handler runs on that context.
            if ((this.ProcessBatchOperationCompleted == null)) {
                this.ProcessBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnProcessBatchOperationCompleted);
            }
            this.InvokeAsync("ProcessBatch", new object[] {
                        sessionId,
                        batchId}, this.ProcessBatchOperationCompleted, userState);
        }
        
        private void OnProcessBatchOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any Error, so a failed call
            // made this way goes unnoticed.
            if ((this.ProcessBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ProcessBatch has no return value, so plain AsyncCompletedEventArgs is enough.
                // Failure and cancellation reach the caller only through Error and Cancelled,
                // never as a thrown exception.
                this.ProcessBatchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only a batch id, with no session id, unlike ProcessBatch. The reply is read from
        /// an element named result.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatchPercentCompleted", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public int GetBatchPercentCompleted(int batchId) {
            object[] results = this.Invoke("GetBatchPercentCompleted", new object[] {
                        batchId});
            // The unboxing cast needs the deserialized result to be a boxed int. Any other type
            // throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Same positional binding as the synchronous call.
        /// </summary>
        public System.IAsyncResult BeginGetBatchPercentCompleted(int batchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatchPercentCompleted", new object[] {
                        batchId}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginGetBatchPercentCompleted. The value sits at
        /// index 0.
        /// </summary>
        public int EndGetBatchPercentCompleted(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetBatchPercentCompletedAsync(int batchId) {
            this.GetBatchPercentCompletedAsync(batchId, null);
        }
        
        /// <summary>
        /// Only one call per userState value may be outstanding at a time on this instance.
        /// </summary>
        public void GetBatchPercentCompletedAsync(int batchId, object userState) {
            if ((this.GetBatchPercentCompletedOperationCompleted == null)) {
                this.GetBatchPercentCompletedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchPercentCompletedOperationCompleted);
            }
            this.InvokeAsync("GetBatchPercentCompleted", new object[] {
                        batchId}, this.GetBatchPercentCompletedOperationCompleted, userState);
        }
        
        private void OnGetBatchPercentCompletedOperationCompleted(object arg) {
            if ((this.GetBatchPercentCompletedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive invokeArgs.Results, the same array the synchronous
                // path indexes at 0.
                this.GetBatchPercentCompletedCompleted(this, new GetBatchPercentCompletedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// IsNullable=true on the array means a nil documents element comes back as a null array,
        /// so callers must test for null before iterating. Items are not nullable, so no element of
        /// a returned array is written as nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetDocuments", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("documents", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Document[] GetDocuments(int sessionId, int batchId) {
            object[] results = this.Invoke("GetDocuments", new object[] {
                        sessionId,
                        batchId});
            // May be null as well as empty.
            return ((Document[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDocuments(int sessionId, int batchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocuments", new object[] {
                        sessionId,
                        batchId}, callback, asyncState);
        }
        
        /// <summary>
        /// May return null, as in the synchronous path.
        /// </summary>
        public Document[] EndGetDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Document[])(results[0]));
        }
        
        public void GetDocumentsAsync(int sessionId, int batchId) {
            this.GetDocumentsAsync(sessionId, batchId, null);
        }
        
        /// <summary>
        /// Overlapping calls need distinct userState objects. A repeated value, null included,
        /// throws while the earlier call is still pending.
        /// </summary>
        public void GetDocumentsAsync(int sessionId, int batchId, object userState) {
            if ((this.GetDocumentsOperationCompleted == null)) {
                this.GetDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentsOperationCompleted);
            }
            this.InvokeAsync("GetDocuments", new object[] {
                        sessionId,
                        batchId}, this.GetDocumentsOperationCompleted, userState);
        }
        
        private void OnGetDocumentsOperationCompleted(object arg) {
            if ((this.GetDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentsCompleted(this, new GetDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// fileNames may come back null. Check for null before using the names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetDocumentResultsList", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("fileNames", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] GetDocumentResultsList(int sessionId, int batchId, int documentId) {
            object[] results = this.Invoke("GetDocumentResultsList", new object[] {
                        sessionId,
                        batchId,
                        documentId});
            return ((string[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetDocumentResultsList(int sessionId, int batchId, int documentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocumentResultsList", new object[] {
                        sessionId,
                        batchId,
                        documentId}, callback, asyncState);
        }
        
        /// <summary>
        /// May return null, as the array is nullable in the response.
        /// </summary>
        public string[] EndGetDocumentResultsList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }
        
        public void GetDocumentResultsListAsync(int sessionId, int batchId, int documentId) {
            this.GetDocumentResultsListAsync(sessionId, batchId, documentId, null);
        }
        
        public void GetDocumentResultsListAsync(int sessionId, int batchId, int documentId, object userState) {
            if ((this.GetDocumentResultsListOperationCompleted == null)) {
                this.GetDocumentResultsListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentResultsListOperationCompleted);
            }
            this.InvokeAsync("GetDocumentResultsList", new object[] {
                        sessionId,
                        batchId,
                        documentId}, this.GetDocumentResultsListOperationCompleted, userState);
        }
        
        private void OnGetDocumentResultsListOperationCompleted(object arg) {
            if ((this.GetDocumentResultsListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDocumentResultsListCompleted(this, new GetDocumentResultsListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// File here cannot be System.IO.File, which is static and cannot be a return type. It is
        /// the type of this name visible in this namespace, read from the element named file.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#LoadDocumentResult", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("file")]
        public File LoadDocumentResult(int sessionId, int batchId, int documentId, string fileName) {
            object[] results = this.Invoke("LoadDocumentResult", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        fileName});
            // A null return is possible when the response carries no file element.
            return ((File)(results[0]));
        }
        
        public System.IAsyncResult BeginLoadDocumentResult(int sessionId, int batchId, int documentId, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadDocumentResult", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        fileName}, callback, asyncState);
        }
        
        /// <summary>
        /// May return null when the response carries no file element.
        /// </summary>
        public File EndLoadDocumentResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((File)(results[0]));
        }
        
        public void LoadDocumentResultAsync(int sessionId, int batchId, int documentId, string fileName) {
            this.LoadDocumentResultAsync(sessionId, batchId, documentId, fileName, null);
        }
        
        public void LoadDocumentResultAsync(int sessionId, int batchId, int documentId, string fileName, object userState) {
            if ((this.LoadDocumentResultOperationCompleted == null)) {
                this.LoadDocumentResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadDocumentResultOperationCompleted);
            }
            this.InvokeAsync("LoadDocumentResult", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        fileName}, this.LoadDocumentResultOperationCompleted, userState);
        }
        
        private void OnLoadDocumentResultOperationCompleted(object arg) {
            if ((this.LoadDocumentResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadDocumentResultCompleted(this, new LoadDocumentResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A false result is an ordinary reply. A SOAP fault or network failure throws from Invoke
        /// instead, so false and an exception mean different things.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#IsSessionExists", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool IsSessionExists(int sessionId) {
            object[] results = this.Invoke("IsSessionExists", new object[] {
                        sessionId});
            // Unboxing cast; the result element must deserialize to bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginIsSessionExists(int sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsSessionExists", new object[] {
                        sessionId}, callback, asyncState);
        }
        
        /// <summary>
        /// Faults from the call are thrown here, not from BeginIsSessionExists.
        /// </summary>
        public bool EndIsSessionExists(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void IsSessionExistsAsync(int sessionId) {
            this.IsSessionExistsAsync(sessionId, null);
        }
        
        public void IsSessionExistsAsync(int sessionId, object userState) {
            if ((this.IsSessionExistsOperationCompleted == null)) {
                this.IsSessionExistsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsSessionExistsOperationCompleted);
            }
            this.InvokeAsync("IsSessionExists", new object[] {
                        sessionId}, this.IsSessionExistsOperationCompleted, userState);
        }
        
        private void OnIsSessionExistsOperationCompleted(object arg) {
            if ((this.IsSessionExistsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsSessionExistsCompleted(this, new IsSessionExistsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a batch type id, not a batch id. Both are int, so passing the wrong one compiles.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatchType", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("batchType")]
        public BatchType GetBatchType(int batchTypeId) {
            object[] results = this.Invoke("GetBatchType", new object[] {
                        batchTypeId});
            return ((BatchType)(results[0]));
        }
        
        public System.IAsyncResult BeginGetBatchType(int batchTypeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatchType", new object[] {
                        batchTypeId}, callback, asyncState);
        }
        
        public BatchType EndGetBatchType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BatchType)(results[0]));
        }
        
        public void GetBatchTypeAsync(int batchTypeId) {
            this.GetBatchTypeAsync(batchTypeId, null);
        }
        
        public void GetBatchTypeAsync(int batchTypeId, object userState) {
            if ((this.GetBatchTypeOperationCompleted == null)) {
                this.GetBatchTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchTypeOperationCompleted);
            }
            this.InvokeAsync("GetBatchType", new object[] {
                        batchTypeId}, this.GetBatchTypeOperationCompleted, userState);
        }
        
        private void OnGetBatchTypeOperationCompleted(object arg) {
            if ((this.GetBatchTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchTypeCompleted(this, new GetBatchTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// projectId comes first and sessionId second, the reverse of GetFilteredBatches. Swapping
        /// the two ints still compiles. The returned array may be null, and its items are never
        /// nil.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatches", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("batches", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Batch[] GetBatches(int projectId, int sessionId, bool onlyPrivateBatches) {
            // Same positional binding: this order must match the parameter order of GetBatches.
            object[] results = this.Invoke("GetBatches", new object[] {
                        projectId,
                        sessionId,
                        onlyPrivateBatches});
            return ((Batch[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetBatches(int projectId, int sessionId, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatches", new object[] {
                        projectId,
                        sessionId,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <summary>
        /// May return null, as the array is nullable in the response.
        /// </summary>
        public Batch[] EndGetBatches(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Batch[])(results[0]));
        }
        
        public void GetBatchesAsync(int projectId, int sessionId, bool onlyPrivateBatches) {
            this.GetBatchesAsync(projectId, sessionId, onlyPrivateBatches, null);
        }
        
        public void GetBatchesAsync(int projectId, int sessionId, bool onlyPrivateBatches, object userState) {
            if ((this.GetBatchesOperationCompleted == null)) {
                this.GetBatchesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchesOperationCompleted);
            }
            this.InvokeAsync("GetBatches", new object[] {
                        projectId,
                        sessionId,
                        onlyPrivateBatches}, this.GetBatchesOperationCompleted, userState);
        }
        
        private void OnGetBatchesOperationCompleted(object arg) {
            if ((this.GetBatchesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchesCompleted(this, new GetBatchesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wrapped literal style puts every argument as a child of one request element, in
        /// declaration order. sessionId comes before projectId here, the reverse of GetBatches, and
        /// both are int, so swapping them compiles silently. A null array with IsNullable=true goes
        /// out as a nil element, which differs on the wire from an empty array. firstRecord and
        /// recordsCount shape the page returned in batches. The int return is a separate value and
        /// is not the length of that page.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetFilteredBatches", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("totalBatchesCount")]
        public int GetFilteredBatches(int sessionId, int projectId, int batchTypeId, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] int[] stageTypes, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] int[] stageExtIds, string name, bool onlyPrivateBatches, int batchPurpose, long startDate, long stopDate, long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord, int recordsCount, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] RegistrationProperty[] filterRegParams, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] string[] excludeParamNames, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] out Batch[] batches) {
            // The values in this array must follow the parameter order of GetFilteredBatches,
            // because the serializer binds them to parameters by position. Seventeen values are
            // listed and the out parameter batches is not among them. It is not sent, only read
            // back from the response.
            object[] results = this.Invoke("GetFilteredBatches", new object[] {
                        sessionId,
                        projectId,
                        batchTypeId,
                        stageTypes,
                        stageExtIds,
                        name,
                        onlyPrivateBatches,
                        batchPurpose,
                        startDate,
                        stopDate,
                        slaDateBeginRange,
                        slaDateEndRange,
                        slaStateFlags,
                        firstRecord,
                        recordsCount,
                        filterRegParams,
                        excludeParamNames});
            // Invoke returns the return value first and out parameters after it. Index 0 holds the
            // int sent as totalBatchesCount and index 1 holds batches. Swapping the indexes
            // compiles but throws InvalidCastException at run time.
            batches = ((Batch[])(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The out parameter is absent from the Begin method because its value exists only once the
        /// response has arrived. It is handed back by EndGetFilteredBatches.
        /// </summary>
        public System.IAsyncResult BeginGetFilteredBatches(int sessionId, int projectId, int batchTypeId, int[] stageTypes, int[] stageExtIds, string name, bool onlyPrivateBatches, int batchPurpose, long startDate, long stopDate, long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord, int recordsCount, RegistrationProperty[] filterRegParams, string[] excludeParamNames, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetFilteredBatches", new object[] {
                        sessionId,
                        projectId,
                        batchTypeId,
                        stageTypes,
                        stageExtIds,
                        name,
                        onlyPrivateBatches,
                        batchPurpose,
                        startDate,
                        stopDate,
                        slaDateBeginRange,
                        slaDateEndRange,
                        slaStateFlags,
                        firstRecord,
                        recordsCount,
                        filterRegParams,
                        excludeParamNames}, callback, asyncState);
        }
        
        /// <summary>
        /// Same index layout as the synchronous call: results[0] is the count and results[1] is
        /// batches. asyncResult must come from BeginGetFilteredBatches on this instance. A fault or
        /// transport error from the call is thrown here, not in the Begin method.
        /// </summary>
        public int EndGetFilteredBatches(System.IAsyncResult asyncResult, out Batch[] batches) {
            object[] results = this.EndInvoke(asyncResult);
            batches = ((Batch[])(results[1]));
            return ((int)(results[0]));
        }
        
        public void GetFilteredBatchesAsync(int sessionId, int projectId, int batchTypeId, int[] stageTypes, int[] stageExtIds, string name, bool onlyPrivateBatches, int batchPurpose, long startDate, long stopDate, long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord, int recordsCount, RegistrationProperty[] filterRegParams, string[] excludeParamNames) {
            this.GetFilteredBatchesAsync(sessionId, projectId, batchTypeId, stageTypes, stageExtIds, name, onlyPrivateBatches, batchPurpose, startDate, stopDate, slaDateBeginRange, slaDateEndRange, slaStateFlags, firstRecord, recordsCount, filterRegParams, excludeParamNames, null);
        }
        
        /// <summary>
        /// InvokeAsync tracks outstanding calls by userState. A second call with the same
        /// userState, null included, while the first is still running throws ArgumentException.
        /// Pass a distinct object for each overlapping call.
        /// </summary>
        public void GetFilteredBatchesAsync(int sessionId, int projectId, int batchTypeId, int[] stageTypes, int[] stageExtIds, string name, bool onlyPrivateBatches, int batchPurpose, long startDate, long stopDate, long slaDateBeginRange, long slaDateEndRange, int slaStateFlags, int firstRecord, int recordsCount, RegistrationProperty[] filterRegParams, string[] excludeParamNames, object userState) {
            if ((this.GetFilteredBatchesOperationCompleted == null)) {
                this.GetFilteredBatchesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFilteredBatchesOperationCompleted);
            }
            this.InvokeAsync("GetFilteredBatches", new object[] {
                        sessionId,
                        projectId,
                        batchTypeId,
                        stageTypes,
                        stageExtIds,
                        name,
                        onlyPrivateBatches,
                        batchPurpose,
                        startDate,
                        stopDate,
                        slaDateBeginRange,
                        slaDateEndRange,
                        slaStateFlags,
                        firstRecord,
                        recordsCount,
                        filterRegParams,
                        excludeParamNames}, this.GetFilteredBatchesOperationCompleted, userState);
        }
        
        private void OnGetFilteredBatchesOperationCompleted(object arg) {
            if ((this.GetFilteredBatchesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFilteredBatchesCompleted(this, new GetFilteredBatchesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes no session id. startDate and stopDate are sent as long values unchanged. The array
        /// may be null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetProcessedBatches", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("batches", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Batch[] GetProcessedBatches(long startDate, long stopDate) {
            object[] results = this.Invoke("GetProcessedBatches", new object[] {
                        startDate,
                        stopDate});
            return ((Batch[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetProcessedBatches(long startDate, long stopDate, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProcessedBatches", new object[] {
                        startDate,
                        stopDate}, callback, asyncState);
        }
        
        /// <summary>
        /// May return null, as the array is nullable in the response.
        /// </summary>
        public Batch[] EndGetProcessedBatches(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Batch[])(results[0]));
        }
        
        public void GetProcessedBatchesAsync(long startDate, long stopDate) {
            this.GetProcessedBatchesAsync(startDate, stopDate, null);
        }
        
        public void GetProcessedBatchesAsync(long startDate, long stopDate, object userState) {
            if ((this.GetProcessedBatchesOperationCompleted == null)) {
                this.GetProcessedBatchesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProcessedBatchesOperationCompleted);
            }
            this.InvokeAsync("GetProcessedBatches", new object[] {
                        startDate,
                        stopDate}, this.GetProcessedBatchesOperationCompleted, userState);
        }
        
        private void OnGetProcessedBatchesOperationCompleted(object arg) {
            if ((this.GetProcessedBatchesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProcessedBatchesCompleted(this, new GetProcessedBatchesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only a batch id, without a session id. The reply is read from an element named
        /// batch.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("batch")]
        public Batch GetBatch(int batchId) {
            object[] results = this.Invoke("GetBatch", new object[] {
                        batchId});
            return ((Batch)(results[0]));
        }
        
        public System.IAsyncResult BeginGetBatch(int batchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatch", new object[] {
                        batchId}, callback, asyncState);
        }
        
        /// <summary>
        /// Faults are thrown here, not in BeginGetBatch.
        /// </summary>
        public Batch EndGetBatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Batch)(results[0]));
        }
        
        public void GetBatchAsync(int batchId) {
            this.GetBatchAsync(batchId, null);
        }
        
        public void GetBatchAsync(int batchId, object userState) {
            if ((this.GetBatchOperationCompleted == null)) {
                this.GetBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchOperationCompleted);
            }
            this.InvokeAsync("GetBatch", new object[] {
                        batchId}, this.GetBatchOperationCompleted, userState);
        }
        
        private void OnGetBatchOperationCompleted(object arg) {
            if ((this.GetBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchCompleted(this, new GetBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The whole Batch object is serialized into the request as the second argument. Only what
        /// that object holds at call time reaches the server. Nothing is returned, so success is
        /// known only by the absence of an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#UpdateBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBatch(int sessionId, Batch batch) {
            this.Invoke("UpdateBatch", new object[] {
                        sessionId,
                        batch});
        }
        
        /// <summary>
        /// The Begin/End pair only starts and finishes the same call. Errors from the server are
        /// thrown by EndUpdateBatch.
        /// </summary>
        public System.IAsyncResult BeginUpdateBatch(int sessionId, Batch batch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateBatch", new object[] {
                        sessionId,
                        batch}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginUpdateBatch. Any fault from the call is
        /// thrown here.
        /// </summary>
        public void EndUpdateBatch(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateBatchAsync(int sessionId, Batch batch) {
            this.UpdateBatchAsync(sessionId, batch, null);
        }
        
        public void UpdateBatchAsync(int sessionId, Batch batch, object userState) {
            if ((this.UpdateBatchOperationCompleted == null)) {
                this.UpdateBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBatchOperationCompleted);
            }
            this.InvokeAsync("UpdateBatch", new object[] {
                        sessionId,
                        batch}, this.UpdateBatchOperationCompleted, userState);
        }
        
        private void OnUpdateBatchOperationCompleted(object arg) {
            if ((this.UpdateBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // UpdateBatch has no return value, so only Error, Cancelled and UserState are
                // passed on.
                this.UpdateBatchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The bool result arrives in an element named result. A false value is a normal reply,
        /// separate from a fault, which throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#OpenBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool OpenBatch(int sessionId, int batchId) {
            object[] results = this.Invoke("OpenBatch", new object[] {
                        sessionId,
                        batchId});
            // Unboxing cast; the result element must deserialize to bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginOpenBatch(int sessionId, int batchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OpenBatch", new object[] {
                        sessionId,
                        batchId}, callback, asyncState);
        }
        
        /// <summary>
        /// The bool sits at index 0, as in the synchronous path.
        /// </summary>
        public bool EndOpenBatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void OpenBatchAsync(int sessionId, int batchId) {
            this.OpenBatchAsync(sessionId, batchId, null);
        }
        
        /// <summary>
        /// Each overlapping OpenBatchAsync call needs its own userState. Reusing one that is still
        /// pending throws ArgumentException.
        /// </summary>
        public void OpenBatchAsync(int sessionId, int batchId, object userState) {
            if ((this.OpenBatchOperationCompleted == null)) {
                this.OpenBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenBatchOperationCompleted);
            }
            this.InvokeAsync("OpenBatch", new object[] {
                        sessionId,
                        batchId}, this.OpenBatchOperationCompleted, userState);
        }
        
        private void OnOpenBatchOperationCompleted(object arg) {
            if ((this.OpenBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OpenBatchCompleted(this, new OpenBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Nothing is returned. A failure shows only as an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CloseBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CloseBatch(int sessionId, int batchId) {
            // Both arguments are int; passing batchId first still compiles and sends the values
            // swapped.
            this.Invoke("CloseBatch", new object[] {
                        sessionId,
                        batchId});
        }
    }
}

#pragma warning restore 1591
