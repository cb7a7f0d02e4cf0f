namespace Torlatix.WelleLia.Verification.WebServicesAPIv3 {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    public partial class WelleLiaWebServiceApi : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public System.IAsyncResult BeginCloseBatch(int sessionId, int batchId, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke and InvokeAsync look up the SOAP metadata by the string passed as the
            // method name. They take it from the method of that name that carries
            // SoapDocumentMethodAttribute. The string must match that method's name exactly, so
            // renaming the synchronous method without updating every such string breaks the
            // asynchronous forms at run time, not at compile time.
            return this.BeginInvoke("CloseBatch", new object[] {
                        sessionId,
                        batchId}, callback, asyncState);
        }

        public void EndCloseBatch(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call finishes and rethrows a transport error or server
            // fault here. A failed BeginCloseBatch call therefore surfaces only when this is
            // called with the IAsyncResult that BeginCloseBatch returned.
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// The null userState means this call cannot be targeted by CancelAsync apart from other
        /// calls that also pass null.
        /// </summary>
        public void CloseBatchAsync(int sessionId, int batchId) {
            this.CloseBatchAsync(sessionId, batchId, null);
        }

        /// <summary>
        /// A non-null userState identifies this call. SoapHttpClientProtocol refuses a second
        /// outstanding call that uses the same userState object, and CancelAsync uses it to pick
        /// which call to cancel. Calls made through the overload without userState pass null and
        /// cannot be singled out that way.
        /// </summary>
        public void CloseBatchAsync(int sessionId, int batchId, object userState) {
            // The delegate is created on first use and then kept on this proxy instance for every
            // later CloseBatchAsync call. Each call's result and userState arrive in the argument
            // of OnCloseBatchOperationCompleted, so overlapping calls can share the one delegate.
            if ((this.CloseBatchOperationCompleted == null)) {
                this.CloseBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseBatchOperationCompleted);
            }
            // InvokeAsync returns at once. Its completion is posted through the
            // SynchronizationContext current at the time of this call, so CloseBatchCompleted is
            // raised on that context, such as the page's request context, rather than on an
            // arbitrary thread.
            this.InvokeAsync("CloseBatch", new object[] {
                        sessionId,
                        batchId}, this.CloseBatchOperationCompleted, userState);
        }

        private void OnCloseBatchOperationCompleted(object arg) {
            // If no handler is attached when the call finishes, the outcome is dropped, including
            // any fault carried in Error, and a server-side failure then goes unnoticed. Attach
            // the handler before calling CloseBatchAsync.
            if ((this.CloseBatchCompleted != null)) {
                // The base class passes an InvokeCompletedEventArgs here. A void operation has
                // nothing in Results, so only Error, Cancelled and UserState are forwarded, in a
                // plain AsyncCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseBatchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// With the wrapped document-literal style, each parameter goes out as a child element
        /// named after the C# parameter, in the request namespace given here. Renaming sessionId,
        /// batchId or documentId, or editing the namespace string, changes the XML the server
        /// receives even though everything still compiles. The return value is read from the
        /// element named "document".
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetDocument", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("document")]
        public Document GetDocument(int sessionId, int batchId, int documentId) {
            object[] results = this.Invoke("GetDocument", new object[] {
                        sessionId,
                        batchId,
                        documentId});
            // Index 0 holds the return value; out parameters, if there were any, would follow it.
            // A response with no document element yields null here, not an exception.
            return ((Document)(results[0]));
        }

        public System.IAsyncResult BeginGetDocument(int sessionId, int batchId, int documentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDocument", new object[] {
                        sessionId,
                        batchId,
                        documentId}, callback, asyncState);
        }

        /// <summary>
        /// The IAsyncResult must be the one BeginGetDocument returned. EndInvoke blocks until the
        /// response arrives and rethrows any fault before the cast runs.
        /// </summary>
        public Document EndGetDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Document)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, as the other parameterless-state overloads do.
        /// </summary>
        public void GetDocumentAsync(int sessionId, int batchId, int documentId) {
            this.GetDocumentAsync(sessionId, batchId, documentId, null);
        }

        public void GetDocumentAsync(int sessionId, int batchId, int documentId, object userState) {
            if ((this.GetDocumentOperationCompleted == null)) {
                this.GetDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDocumentOperationCompleted);
            }
            this.InvokeAsync("GetDocument", new object[] {
                        sessionId,
                        batchId,
                        documentId}, this.GetDocumentOperationCompleted, userState);
        }

        private void OnGetDocumentOperationCompleted(object arg) {
            // GetDocumentCompleted is checked at completion time, not when GetDocumentAsync was
            // called, so a handler removed in between means the document is never delivered.
            if ((this.GetDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results holds the deserialized response parts with the return value at index 0.
                // The whole array is handed to the event args, which expose the Document from it.
                this.GetDocumentCompleted(this, new GetDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#DeletePage", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool DeletePage(int sessionId, int batchId, int documentId, int pageId) {
            object[] results = this.Invoke("DeletePage", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        pageId});
            // The cast unboxes the server's result element. A false result does not raise an
            // exception, so callers must check the returned value to know whether the page was
            // deleted.
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginDeletePage(int sessionId, int batchId, int documentId, int pageId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeletePage", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        pageId}, callback, asyncState);
        }

        /// <summary>
        /// A fault from the server is rethrown here instead of being reported as false. Only a
        /// completed call returns the server's bool.
        /// </summary>
        public bool EndDeletePage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void DeletePageAsync(int sessionId, int batchId, int documentId, int pageId) {
            this.DeletePageAsync(sessionId, batchId, documentId, pageId, null);
        }

        public void DeletePageAsync(int sessionId, int batchId, int documentId, int pageId, object userState) {
            if ((this.DeletePageOperationCompleted == null)) {
                this.DeletePageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePageOperationCompleted);
            }
            this.InvokeAsync("DeletePage", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        pageId}, this.DeletePageOperationCompleted, userState);
        }

        private void OnDeletePageOperationCompleted(object arg) {
            // The server's bool and any fault reach the handler only through
            // DeletePageCompletedEventArgs. Without a handler both are lost.
            if ((this.DeletePageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePageCompleted(this, new DeletePageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#DeleteDocument", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool DeleteDocument(int sessionId, int batchId, int documentId) {
            object[] results = this.Invoke("DeleteDocument", new object[] {
                        sessionId,
                        batchId,
                        documentId});
            // As with DeletePage, false comes back as an ordinary return value, not as an
            // exception.
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginDeleteDocument(int sessionId, int batchId, int documentId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDocument", new object[] {
                        sessionId,
                        batchId,
                        documentId}, callback, asyncState);
        }

        public bool EndDeleteDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void DeleteDocumentAsync(int sessionId, int batchId, int documentId) {
            this.DeleteDocumentAsync(sessionId, batchId, documentId, null);
        }

        public void DeleteDocumentAsync(int sessionId, int batchId, int documentId, object userState) {
            if ((this.DeleteDocumentOperationCompleted == null)) {
                this.DeleteDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDocumentOperationCompleted);
            }
            this.InvokeAsync("DeleteDocument", new object[] {
                        sessionId,
                        batchId,
                        documentId}, this.DeleteDocumentOperationCompleted, userState);
        }

        private void OnDeleteDocumentOperationCompleted(object arg) {
            if ((this.DeleteDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDocumentCompleted(this, new DeleteDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The operation returns nothing, so a rejected image shows up only as an exception from
        /// Invoke, or from EndReplacePageImage on the asynchronous path.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#ReplacePageImage", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReplacePageImage(int sessionId, int batchId, int documentId, int pageId, File file) {
            this.Invoke("ReplacePageImage", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        pageId,
                        file});
        }

        public System.IAsyncResult BeginReplacePageImage(int sessionId, int batchId, int documentId, int pageId, File file, System.AsyncCallback callback, object asyncState) {
            // The file travels inside the SOAP body, so the whole image is serialized into the
            // request before it is sent.
            return this.BeginInvoke("ReplacePageImage", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        pageId,
                        file}, callback, asyncState);
        }

        /// <summary>
        /// Call this even though there is no result to read. Without it, a failure of the
        /// asynchronous call is never observed.
        /// </summary>
        public void EndReplacePageImage(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void ReplacePageImageAsync(int sessionId, int batchId, int documentId, int pageId, File file) {
            this.ReplacePageImageAsync(sessionId, batchId, documentId, pageId, file, null);
        }

        public void ReplacePageImageAsync(int sessionId, int batchId, int documentId, int pageId, File file, object userState) {
            if ((this.ReplacePageImageOperationCompleted == null)) {
                this.ReplacePageImageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReplacePageImageOperationCompleted);
            }
            this.InvokeAsync("ReplacePageImage", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        pageId,
                        file}, this.ReplacePageImageOperationCompleted, userState);
        }

        private void OnReplacePageImageOperationCompleted(object arg) {
            if ((this.ReplacePageImageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReplacePageImageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// IsNullable=true on the array means a null properties argument is sent as an element
        /// marked xsi:nil. That differs on the wire from an empty array, which is sent as an empty
        /// element. IsNullable=false on the items means null entries in the array are left out
        /// rather than sent as nil entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SetDocumentProperties", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDocumentProperties(int sessionId, int batchId, int documentId, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] RegistrationProperty[] properties) {
            this.Invoke("SetDocumentProperties", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        properties});
        }

        public System.IAsyncResult BeginSetDocumentProperties(int sessionId, int batchId, int documentId, RegistrationProperty[] properties, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDocumentProperties", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        properties}, callback, asyncState);
        }

        public void EndSetDocumentProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void SetDocumentPropertiesAsync(int sessionId, int batchId, int documentId, RegistrationProperty[] properties) {
            this.SetDocumentPropertiesAsync(sessionId, batchId, documentId, properties, null);
        }

        public void SetDocumentPropertiesAsync(int sessionId, int batchId, int documentId, RegistrationProperty[] properties, object userState) {
            if ((this.SetDocumentPropertiesOperationCompleted == null)) {
                this.SetDocumentPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentPropertiesOperationCompleted);
            }
            this.InvokeAsync("SetDocumentProperties", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        properties}, this.SetDocumentPropertiesOperationCompleted, userState);
        }

        private void OnSetDocumentPropertiesOperationCompleted(object arg) {
            if ((this.SetDocumentPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Only the file name is sent, with no session ID, unlike SaveCustomFile and
        /// RemoveCustomFile. The returned File is null if the response has no file element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#LoadCustomFile", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("file")]
        public File LoadCustomFile(string fileName) {
            object[] results = this.Invoke("LoadCustomFile", new object[] {
                        fileName});
            return ((File)(results[0]));
        }

        public System.IAsyncResult BeginLoadCustomFile(string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadCustomFile", new object[] {
                        fileName}, callback, asyncState);
        }

        public File EndLoadCustomFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((File)(results[0]));
        }

        public void LoadCustomFileAsync(string fileName) {
            this.LoadCustomFileAsync(fileName, null);
        }

        public void LoadCustomFileAsync(string fileName, object userState) {
            if ((this.LoadCustomFileOperationCompleted == null)) {
                this.LoadCustomFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadCustomFileOperationCompleted);
            }
            this.InvokeAsync("LoadCustomFile", new object[] {
                        fileName}, this.LoadCustomFileOperationCompleted, userState);
        }

        private void OnLoadCustomFileOperationCompleted(object arg) {
            if ((this.LoadCustomFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadCustomFileCompleted(this, new LoadCustomFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The operation returns nothing. Success is only the absence of an exception from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SaveCustomFile", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveCustomFile(int sessionId, File file) {
            this.Invoke("SaveCustomFile", new object[] {
                        sessionId,
                        file});
        }

        public System.IAsyncResult BeginSaveCustomFile(int sessionId, File file, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveCustomFile", new object[] {
                        sessionId,
                        file}, callback, asyncState);
        }

        /// <summary>
        /// The failure of a BeginSaveCustomFile call surfaces only when this is called.
        /// </summary>
        public void EndSaveCustomFile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void SaveCustomFileAsync(int sessionId, File file) {
            this.SaveCustomFileAsync(sessionId, file, null);
        }

        public void SaveCustomFileAsync(int sessionId, File file, object userState) {
            if ((this.SaveCustomFileOperationCompleted == null)) {
                this.SaveCustomFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCustomFileOperationCompleted);
            }
            this.InvokeAsync("SaveCustomFile", new object[] {
                        sessionId,
                        file}, this.SaveCustomFileOperationCompleted, userState);
        }

        private void OnSaveCustomFileOperationCompleted(object arg) {
            if ((this.SaveCustomFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveCustomFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#RemoveCustomFile", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveCustomFile(int sessionId, string fileName) {
            this.Invoke("RemoveCustomFile", new object[] {
                        sessionId,
                        fileName});
        }

        public System.IAsyncResult BeginRemoveCustomFile(int sessionId, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveCustomFile", new object[] {
                        sessionId,
                        fileName}, callback, asyncState);
        }

        public void EndRemoveCustomFile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void RemoveCustomFileAsync(int sessionId, string fileName) {
            this.RemoveCustomFileAsync(sessionId, fileName, null);
        }

        public void RemoveCustomFileAsync(int sessionId, string fileName, object userState) {
            if ((this.RemoveCustomFileOperationCompleted == null)) {
                this.RemoveCustomFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveCustomFileOperationCompleted);
            }
            this.InvokeAsync("RemoveCustomFile", new object[] {
                        sessionId,
                        fileName}, this.RemoveCustomFileOperationCompleted, userState);
        }

        private void OnRemoveCustomFileOperationCompleted(object arg) {
            if ((this.RemoveCustomFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveCustomFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The fileNames element is declared nillable, so the result can be null as well as empty,
        /// and callers need to handle both. No session ID is sent with this request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetCustomFileNames", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("fileNames", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] GetCustomFileNames() {
            // An empty argument array matches the empty parameter list. The request body is then
            // only the wrapper element in the request namespace.
            object[] results = this.Invoke("GetCustomFileNames", new object[0]);
            return ((string[])(results[0]));
        }

        public System.IAsyncResult BeginGetCustomFileNames(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCustomFileNames", new object[0], callback, asyncState);
        }

        public string[] EndGetCustomFileNames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        public void GetCustomFileNamesAsync() {
            this.GetCustomFileNamesAsync(null);
        }

        public void GetCustomFileNamesAsync(object userState) {
            if ((this.GetCustomFileNamesOperationCompleted == null)) {
                this.GetCustomFileNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomFileNamesOperationCompleted);
            }
            this.InvokeAsync("GetCustomFileNames", new object[0], this.GetCustomFileNamesOperationCompleted, userState);
        }

        private void OnGetCustomFileNamesOperationCompleted(object arg) {
            if ((this.GetCustomFileNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomFileNamesCompleted(this, new GetCustomFileNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#LoadAttachment", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("file")]
        public File LoadAttachment(int sessionId, int type, int objectId, int batchId, int projectId, string fileName) {
            // The argument array is matched to the synchronous method's parameters by position.
            // type, objectId, batchId and projectId are all int, so swapping two of them still
            // compiles and sends each value under the wrong element name. Keep this order
            // identical in the Begin and Async forms.
            object[] results = this.Invoke("LoadAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        fileName});
            return ((File)(results[0]));
        }

        public System.IAsyncResult BeginLoadAttachment(int sessionId, int type, int objectId, int batchId, int projectId, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("LoadAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        fileName}, callback, asyncState);
        }

        public File EndLoadAttachment(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((File)(results[0]));
        }

        public void LoadAttachmentAsync(int sessionId, int type, int objectId, int batchId, int projectId, string fileName) {
            this.LoadAttachmentAsync(sessionId, type, objectId, batchId, projectId, fileName, null);
        }

        /// <summary>
        /// The delegate is shared by all LoadAttachmentAsync calls on this proxy. Each call is told
        /// apart only by its userState.
        /// </summary>
        public void LoadAttachmentAsync(int sessionId, int type, int objectId, int batchId, int projectId, string fileName, object userState) {
            if ((this.LoadAttachmentOperationCompleted == null)) {
                this.LoadAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoadAttachmentOperationCompleted);
            }
            this.InvokeAsync("LoadAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        fileName}, this.LoadAttachmentOperationCompleted, userState);
        }

        private void OnLoadAttachmentOperationCompleted(object arg) {
            if ((this.LoadAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoadAttachmentCompleted(this, new LoadAttachmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SaveAttachment", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveAttachment(int sessionId, int type, int objectId, int batchId, int projectId, File file) {
            // Same positional order as LoadAttachment, with file in place of fileName as the last
            // argument.
            this.Invoke("SaveAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        file});
        }

        public System.IAsyncResult BeginSaveAttachment(int sessionId, int type, int objectId, int batchId, int projectId, File file, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        file}, callback, asyncState);
        }

        /// <summary>
        /// The failure of a BeginSaveAttachment call surfaces only when this is called.
        /// </summary>
        public void EndSaveAttachment(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void SaveAttachmentAsync(int sessionId, int type, int objectId, int batchId, int projectId, File file) {
            this.SaveAttachmentAsync(sessionId, type, objectId, batchId, projectId, file, null);
        }

        public void SaveAttachmentAsync(int sessionId, int type, int objectId, int batchId, int projectId, File file, object userState) {
            if ((this.SaveAttachmentOperationCompleted == null)) {
                this.SaveAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAttachmentOperationCompleted);
            }
            this.InvokeAsync("SaveAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        file}, this.SaveAttachmentOperationCompleted, userState);
        }

        private void OnSaveAttachmentOperationCompleted(object arg) {
            if ((this.SaveAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAttachmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#RemoveAttachment", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveAttachment(int sessionId, int type, int objectId, int batchId, int projectId, string fileName) {
            // Same positional order as LoadAttachment. A fault rather than a return value reports
            // failure.
            this.Invoke("RemoveAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        fileName});
        }

        public System.IAsyncResult BeginRemoveAttachment(int sessionId, int type, int objectId, int batchId, int projectId, string fileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        fileName}, callback, asyncState);
        }

        public void EndRemoveAttachment(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void RemoveAttachmentAsync(int sessionId, int type, int objectId, int batchId, int projectId, string fileName) {
            this.RemoveAttachmentAsync(sessionId, type, objectId, batchId, projectId, fileName, null);
        }

        public void RemoveAttachmentAsync(int sessionId, int type, int objectId, int batchId, int projectId, string fileName, object userState) {
            if ((this.RemoveAttachmentOperationCompleted == null)) {
                this.RemoveAttachmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAttachmentOperationCompleted);
            }
            this.InvokeAsync("RemoveAttachment", new object[] {
                        sessionId,
                        type,
                        objectId,
                        batchId,
                        projectId,
                        fileName}, this.RemoveAttachmentOperationCompleted, userState);
        }

        private void OnRemoveAttachmentOperationCompleted(object arg) {
            if ((this.RemoveAttachmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAttachmentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Like GetCustomFileNames, the result can be null or empty. This request carries no
        /// session ID; it takes only type, objectId, batchId and projectId, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAttachmentNames", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("fileNames", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public string[] GetAttachmentNames(int type, int objectId, int batchId, int projectId) {
            object[] results = this.Invoke("GetAttachmentNames", new object[] {
                        type,
                        objectId,
                        batchId,
                        projectId});
            return ((string[])(results[0]));
        }

        public System.IAsyncResult BeginGetAttachmentNames(int type, int objectId, int batchId, int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAttachmentNames", new object[] {
                        type,
                        objectId,
                        batchId,
                        projectId}, callback, asyncState);
        }

        public string[] EndGetAttachmentNames(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        public void GetAttachmentNamesAsync(int type, int objectId, int batchId, int projectId) {
            this.GetAttachmentNamesAsync(type, objectId, batchId, projectId, null);
        }

        public void GetAttachmentNamesAsync(int type, int objectId, int batchId, int projectId, object userState) {
            if ((this.GetAttachmentNamesOperationCompleted == null)) {
                this.GetAttachmentNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAttachmentNamesOperationCompleted);
            }
            this.InvokeAsync("GetAttachmentNames", new object[] {
                        type,
                        objectId,
                        batchId,
                        projectId}, this.GetAttachmentNamesOperationCompleted, userState);
        }

        private void OnGetAttachmentNamesOperationCompleted(object arg) {
            if ((this.GetAttachmentNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The names array in the event args can be null as well as empty, as with the
                // synchronous call.
                this.GetAttachmentNamesCompleted(this, new GetAttachmentNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// records follows the same nil-versus-empty and null-item rules as the properties array of
        /// SetDocumentProperties. clientTime is passed through unchanged as a long.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#WriteToLog", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void WriteToLog(long clientTime, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] LogRecord[] records) {
            this.Invoke("WriteToLog", new object[] {
                        clientTime,
                        records});
        }

        public System.IAsyncResult BeginWriteToLog(long clientTime, LogRecord[] records, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WriteToLog", new object[] {
                        clientTime,
                        records}, callback, asyncState);
        }

        public void EndWriteToLog(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void WriteToLogAsync(long clientTime, LogRecord[] records) {
            this.WriteToLogAsync(clientTime, records, null);
        }

        /// <summary>
        /// As with the other Async methods, the delegate is created once and a non-null userState
        /// must be unique among outstanding calls.
        /// </summary>
        public void WriteToLogAsync(long clientTime, LogRecord[] records, object userState) {
            if ((this.WriteToLogOperationCompleted == null)) {
                this.WriteToLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWriteToLogOperationCompleted);
            }
            this.InvokeAsync("WriteToLog", new object[] {
                        clientTime,
                        records}, this.WriteToLogOperationCompleted, userState);
        }
    }
}
