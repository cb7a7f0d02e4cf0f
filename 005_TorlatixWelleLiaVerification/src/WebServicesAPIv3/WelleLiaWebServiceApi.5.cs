namespace Torlatix.WelleLia.Verification.WebServicesAPIv3 {
    public partial class WelleLiaWebServiceApi : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// This is document/literal and wrapped: sessionId travels as a child of a GetCurrentTask
        /// wrapper element in this namespace, and the SOAPAction header is "#GetCurrentTask". Both
        /// the names and the namespace must match what the server expects.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetCurrentTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("taskId")]
        public int GetCurrentTask(int sessionId) {
            // The string must stay equal to this method's name, because the SOAP attribute is
            // looked up on the method with that name. The array must list the arguments in
            // declared order, since values are paired with parameter names by position.
            object[] results = this.Invoke("GetCurrentTask", new object[] {
                        sessionId});
            // A SOAP fault is thrown from Invoke as an exception, so this line is reached only
            // after a reply was read. The unboxing cast expects the int deserialized from the
            // "taskId" element.
            return ((int)(results[0]));
        }

        /// <summary>
        /// The callback runs when the call ends, on a thread the base class chooses rather than the
        /// caller's context. EndGetCurrentTask must still be called with the returned IAsyncResult
        /// to get the value or the error.
        /// </summary>
        public System.IAsyncResult BeginGetCurrentTask(int sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentTask", new object[] {
                        sessionId}, callback, asyncState);
        }

        /// <summary>
        /// EndInvoke waits if the call hasn't finished and rethrows any fault it produced. It must
        /// be given the IAsyncResult from the matching Begin method.
        /// </summary>
        public int EndGetCurrentTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // The result is read the same way as the blocking call, from index 0 of the reply.
            return ((int)(results[0]));
        }

        public void GetCurrentTaskAsync(int sessionId) {
            // This overload passes a null userState, so calls made through it can't be told apart
            // by UserState in the completed event.
            this.GetCurrentTaskAsync(sessionId, null);
        }

        public void GetCurrentTaskAsync(int sessionId, object userState) {
            // The callback is created on first use and reused for every later call of this
            // operation. Every copy points to the same handler, so the unlocked check only risks
            // building an extra delegate.
            if ((this.GetCurrentTaskOperationCompleted == null)) {
                this.GetCurrentTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentTaskOperationCompleted);
            }
            // Completion is posted back through the SynchronizationContext that is current at this
            // call. GetCurrentTaskCompleted therefore runs there, for example on the UI thread of
            // a desktop client. Overlapping calls passing the same non-null userState are
            // rejected.
            this.InvokeAsync("GetCurrentTask", new object[] {
                        sessionId}, this.GetCurrentTaskOperationCompleted, userState);
        }

        private void OnGetCurrentTaskOperationCompleted(object arg) {
            // The event fires only when a handler is attached. With no subscriber the outcome,
            // including any Error, is dropped and nothing is thrown.
            if ((this.GetCurrentTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentTaskCompleted(this, new GetCurrentTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The array is read from a "documents" element whose items are declared non-nillable, so a
        /// nil item is not expected in the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetTaskDocuments", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("documents")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Document[] GetTaskDocuments(int taskId) {
            object[] results = this.Invoke("GetTaskDocuments", new object[] {
                        taskId});
            // Whatever the reply carried is returned as is; nothing here checks it for null or
            // emptiness.
            return ((Document[])(results[0]));
        }

        public System.IAsyncResult BeginGetTaskDocuments(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskDocuments", new object[] {
                        taskId}, callback, asyncState);
        }

        public Document[] EndGetTaskDocuments(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Document[])(results[0]));
        }

        public void GetTaskDocumentsAsync(int taskId) {
            this.GetTaskDocumentsAsync(taskId, null);
        }

        public void GetTaskDocumentsAsync(int taskId, object userState) {
            if ((this.GetTaskDocumentsOperationCompleted == null)) {
                this.GetTaskDocumentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskDocumentsOperationCompleted);
            }
            this.InvokeAsync("GetTaskDocuments", new object[] {
                        taskId}, this.GetTaskDocumentsOperationCompleted, userState);
        }

        private void OnGetTaskDocumentsOperationCompleted(object arg) {
            if ((this.GetTaskDocumentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskDocumentsCompleted(this, new GetTaskDocumentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CloseTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CloseTask(int sessionId, int taskId, int stageType) {
            this.Invoke("CloseTask", new object[] {
                        sessionId,
                        taskId,
                        stageType});
        }

        public System.IAsyncResult BeginCloseTask(int sessionId, int taskId, int stageType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloseTask", new object[] {
                        sessionId,
                        taskId,
                        stageType}, callback, asyncState);
        }

        /// <summary>
        /// Nothing is returned, but EndInvoke must still be called, because a fault from CloseTask
        /// is rethrown only there.
        /// </summary>
        public void EndCloseTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void CloseTaskAsync(int sessionId, int taskId, int stageType) {
            this.CloseTaskAsync(sessionId, taskId, stageType, null);
        }

        public void CloseTaskAsync(int sessionId, int taskId, int stageType, object userState) {
            if ((this.CloseTaskOperationCompleted == null)) {
                this.CloseTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseTaskOperationCompleted);
            }
            this.InvokeAsync("CloseTask", new object[] {
                        sessionId,
                        taskId,
                        stageType}, this.CloseTaskOperationCompleted, userState);
        }

        private void OnCloseTaskOperationCompleted(object arg) {
            if ((this.CloseTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operations report through plain AsyncCompletedEventArgs, so a failed call
                // shows up only in Error. A handler that never reads Error will treat a server
                // fault as success.
                this.CloseTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CancelTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelTask(int sessionId, int taskId) {
            this.Invoke("CancelTask", new object[] {
                        sessionId,
                        taskId});
        }

        public System.IAsyncResult BeginCancelTask(int sessionId, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelTask", new object[] {
                        sessionId,
                        taskId}, callback, asyncState);
        }

        public void EndCancelTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void CancelTaskAsync(int sessionId, int taskId) {
            this.CancelTaskAsync(sessionId, taskId, null);
        }

        public void CancelTaskAsync(int sessionId, int taskId, object userState) {
            if ((this.CancelTaskOperationCompleted == null)) {
                this.CancelTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTaskOperationCompleted);
            }
            this.InvokeAsync("CancelTask", new object[] {
                        sessionId,
                        taskId}, this.CancelTaskOperationCompleted, userState);
        }

        private void OnCancelTaskOperationCompleted(object arg) {
            if ((this.CancelTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike CancelTask, which returns nothing and signals trouble only by a fault, this
        /// operation also reports a bool read from the "result" element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CancelTaskWithCheck", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool CancelTaskWithCheck(int sessionId, int taskId) {
            object[] results = this.Invoke("CancelTaskWithCheck", new object[] {
                        sessionId,
                        taskId});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginCancelTaskWithCheck(int sessionId, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelTaskWithCheck", new object[] {
                        sessionId,
                        taskId}, callback, asyncState);
        }

        public bool EndCancelTaskWithCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void CancelTaskWithCheckAsync(int sessionId, int taskId) {
            this.CancelTaskWithCheckAsync(sessionId, taskId, null);
        }

        public void CancelTaskWithCheckAsync(int sessionId, int taskId, object userState) {
            if ((this.CancelTaskWithCheckOperationCompleted == null)) {
                this.CancelTaskWithCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTaskWithCheckOperationCompleted);
            }
            this.InvokeAsync("CancelTaskWithCheck", new object[] {
                        sessionId,
                        taskId}, this.CancelTaskWithCheckOperationCompleted, userState);
        }

        private void OnCancelTaskWithCheckOperationCompleted(object arg) {
            if ((this.CancelTaskWithCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTaskWithCheckCompleted(this, new CancelTaskWithCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#PostponeTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostponeTask(int sessionId, int taskId, string comment) {
            // comment is an ordinary string parameter, so a null comment is left out of the
            // request instead of being sent as nil.
            this.Invoke("PostponeTask", new object[] {
                        sessionId,
                        taskId,
                        comment});
        }

        public System.IAsyncResult BeginPostponeTask(int sessionId, int taskId, string comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PostponeTask", new object[] {
                        sessionId,
                        taskId,
                        comment}, callback, asyncState);
        }

        public void EndPostponeTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void PostponeTaskAsync(int sessionId, int taskId, string comment) {
            this.PostponeTaskAsync(sessionId, taskId, comment, null);
        }

        public void PostponeTaskAsync(int sessionId, int taskId, string comment, object userState) {
            if ((this.PostponeTaskOperationCompleted == null)) {
                this.PostponeTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostponeTaskOperationCompleted);
            }
            this.InvokeAsync("PostponeTask", new object[] {
                        sessionId,
                        taskId,
                        comment}, this.PostponeTaskOperationCompleted, userState);
        }

        private void OnPostponeTaskOperationCompleted(object arg) {
            if ((this.PostponeTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostponeTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetPostponedTasks", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("tasks")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Task[] GetPostponedTasks(int sessionId, int projectId, int processingStage) {
            object[] results = this.Invoke("GetPostponedTasks", new object[] {
                        sessionId,
                        projectId,
                        processingStage});
            return ((Task[])(results[0]));
        }

        public System.IAsyncResult BeginGetPostponedTasks(int sessionId, int projectId, int processingStage, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetPostponedTasks", new object[] {
                        sessionId,
                        projectId,
                        processingStage}, callback, asyncState);
        }

        public Task[] EndGetPostponedTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Task[])(results[0]));
        }

        public void GetPostponedTasksAsync(int sessionId, int projectId, int processingStage) {
            this.GetPostponedTasksAsync(sessionId, projectId, processingStage, null);
        }

        public void GetPostponedTasksAsync(int sessionId, int projectId, int processingStage, object userState) {
            if ((this.GetPostponedTasksOperationCompleted == null)) {
                this.GetPostponedTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPostponedTasksOperationCompleted);
            }
            this.InvokeAsync("GetPostponedTasks", new object[] {
                        sessionId,
                        projectId,
                        processingStage}, this.GetPostponedTasksOperationCompleted, userState);
        }

        private void OnGetPostponedTasksOperationCompleted(object arg) {
            if ((this.GetPostponedTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPostponedTasksCompleted(this, new GetPostponedTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SendTaskToException", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendTaskToException(int sessionId, int taskId, string comment, bool needPostprocessing) {
            // The four values go in declared order, with needPostprocessing last. Reordering the
            // array without the signature pairs values with the wrong element names.
            this.Invoke("SendTaskToException", new object[] {
                        sessionId,
                        taskId,
                        comment,
                        needPostprocessing});
        }

        public System.IAsyncResult BeginSendTaskToException(int sessionId, int taskId, string comment, bool needPostprocessing, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendTaskToException", new object[] {
                        sessionId,
                        taskId,
                        comment,
                        needPostprocessing}, callback, asyncState);
        }

        public void EndSendTaskToException(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void SendTaskToExceptionAsync(int sessionId, int taskId, string comment, bool needPostprocessing) {
            this.SendTaskToExceptionAsync(sessionId, taskId, comment, needPostprocessing, null);
        }

        public void SendTaskToExceptionAsync(int sessionId, int taskId, string comment, bool needPostprocessing, object userState) {
            if ((this.SendTaskToExceptionOperationCompleted == null)) {
                this.SendTaskToExceptionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendTaskToExceptionOperationCompleted);
            }
            this.InvokeAsync("SendTaskToException", new object[] {
                        sessionId,
                        taskId,
                        comment,
                        needPostprocessing}, this.SendTaskToExceptionOperationCompleted, userState);
        }

        private void OnSendTaskToExceptionOperationCompleted(object arg) {
            if ((this.SendTaskToExceptionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendTaskToExceptionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SendTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendTask(int sessionId, int taskId, int stageId, string comment) {
            // The stage is passed as stageId here, while CloseTask takes a stageType. The two are
            // separate parameters and are not interchangeable.
            this.Invoke("SendTask", new object[] {
                        sessionId,
                        taskId,
                        stageId,
                        comment});
        }

        public System.IAsyncResult BeginSendTask(int sessionId, int taskId, int stageId, string comment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendTask", new object[] {
                        sessionId,
                        taskId,
                        stageId,
                        comment}, callback, asyncState);
        }

        public void EndSendTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void SendTaskAsync(int sessionId, int taskId, int stageId, string comment) {
            this.SendTaskAsync(sessionId, taskId, stageId, comment, null);
        }

        public void SendTaskAsync(int sessionId, int taskId, int stageId, string comment, object userState) {
            if ((this.SendTaskOperationCompleted == null)) {
                this.SendTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendTaskOperationCompleted);
            }
            this.InvokeAsync("SendTask", new object[] {
                        sessionId,
                        taskId,
                        stageId,
                        comment}, this.SendTaskOperationCompleted, userState);
        }

        private void OnSendTaskOperationCompleted(object arg) {
            if ((this.SendTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#AcceptEula", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AcceptEula() {
            // This operation carries no sessionId, so an empty argument array is sent.
            this.Invoke("AcceptEula", new object[0]);
        }

        public System.IAsyncResult BeginAcceptEula(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AcceptEula", new object[0], callback, asyncState);
        }

        public void EndAcceptEula(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void AcceptEulaAsync() {
            this.AcceptEulaAsync(null);
        }

        public void AcceptEulaAsync(object userState) {
            if ((this.AcceptEulaOperationCompleted == null)) {
                this.AcceptEulaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcceptEulaOperationCompleted);
            }
            this.InvokeAsync("AcceptEula", new object[0], this.AcceptEulaOperationCompleted, userState);
        }

        private void OnAcceptEulaOperationCompleted(object arg) {
            if ((this.AcceptEulaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AcceptEulaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The value is read from an element named "return". That name must match the server's
        /// reply element for the flag to be filled.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#IsEulaAccepted", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool IsEulaAccepted() {
            // The unboxing cast expects a bool at index 0. A fault would already have been thrown
            // by Invoke.
            object[] results = this.Invoke("IsEulaAccepted", new object[0]);
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginIsEulaAccepted(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsEulaAccepted", new object[0], callback, asyncState);
        }

        public bool EndIsEulaAccepted(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void IsEulaAcceptedAsync() {
            this.IsEulaAcceptedAsync(null);
        }

        public void IsEulaAcceptedAsync(object userState) {
            if ((this.IsEulaAcceptedOperationCompleted == null)) {
                this.IsEulaAcceptedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsEulaAcceptedOperationCompleted);
            }
            this.InvokeAsync("IsEulaAccepted", new object[0], this.IsEulaAcceptedOperationCompleted, userState);
        }

        private void OnIsEulaAcceptedOperationCompleted(object arg) {
            if ((this.IsEulaAcceptedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsEulaAcceptedCompleted(this, new IsEulaAcceptedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#IsTaskModified", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public bool IsTaskModified(int taskId) {
            object[] results = this.Invoke("IsTaskModified", new object[] {
                        taskId});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginIsTaskModified(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("IsTaskModified", new object[] {
                        taskId}, callback, asyncState);
        }

        public bool EndIsTaskModified(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void IsTaskModifiedAsync(int taskId) {
            this.IsTaskModifiedAsync(taskId, null);
        }

        public void IsTaskModifiedAsync(int taskId, object userState) {
            if ((this.IsTaskModifiedOperationCompleted == null)) {
                this.IsTaskModifiedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsTaskModifiedOperationCompleted);
            }
            this.InvokeAsync("IsTaskModified", new object[] {
                        taskId}, this.IsTaskModifiedOperationCompleted, userState);
        }

        private void OnIsTaskModifiedOperationCompleted(object arg) {
            if ((this.IsTaskModifiedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsTaskModifiedCompleted(this, new IsTaskModifiedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SendBatchToStage", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool SendBatchToStage(int sessionId, int batch, int stageId) {
            // The bool reply is read from index 0, and the argument order sessionId, batch,
            // stageId must match the signature.
            object[] results = this.Invoke("SendBatchToStage", new object[] {
                        sessionId,
                        batch,
                        stageId});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginSendBatchToStage(int sessionId, int batch, int stageId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendBatchToStage", new object[] {
                        sessionId,
                        batch,
                        stageId}, callback, asyncState);
        }

        public bool EndSendBatchToStage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void SendBatchToStageAsync(int sessionId, int batch, int stageId) {
            this.SendBatchToStageAsync(sessionId, batch, stageId, null);
        }

        public void SendBatchToStageAsync(int sessionId, int batch, int stageId, object userState) {
            if ((this.SendBatchToStageOperationCompleted == null)) {
                this.SendBatchToStageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendBatchToStageOperationCompleted);
            }
            this.InvokeAsync("SendBatchToStage", new object[] {
                        sessionId,
                        batch,
                        stageId}, this.SendBatchToStageOperationCompleted, userState);
        }

        private void OnSendBatchToStageOperationCompleted(object arg) {
            if ((this.SendBatchToStageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendBatchToStageCompleted(this, new SendBatchToStageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SendDocumentsToStage", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool SendDocumentsToStage(int sessionId, int batch, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] int[] documentIds, int stageId) {
            // The documentIds parameter is declared nillable, so null is sent as an explicit nil
            // element rather than being left out. An empty array goes out as an empty element.
            object[] results = this.Invoke("SendDocumentsToStage", new object[] {
                        sessionId,
                        batch,
                        documentIds,
                        stageId});
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginSendDocumentsToStage(int sessionId, int batch, int[] documentIds, int stageId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendDocumentsToStage", new object[] {
                        sessionId,
                        batch,
                        documentIds,
                        stageId}, callback, asyncState);
        }

        public bool EndSendDocumentsToStage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void SendDocumentsToStageAsync(int sessionId, int batch, int[] documentIds, int stageId) {
            this.SendDocumentsToStageAsync(sessionId, batch, documentIds, stageId, null);
        }

        public void SendDocumentsToStageAsync(int sessionId, int batch, int[] documentIds, int stageId, object userState) {
            if ((this.SendDocumentsToStageOperationCompleted == null)) {
                this.SendDocumentsToStageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendDocumentsToStageOperationCompleted);
            }
            this.InvokeAsync("SendDocumentsToStage", new object[] {
                        sessionId,
                        batch,
                        documentIds,
                        stageId}, this.SendDocumentsToStageOperationCompleted, userState);
        }

        private void OnSendDocumentsToStageOperationCompleted(object arg) {
            if ((this.SendDocumentsToStageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SendDocumentsToStageCompleted(this, new SendDocumentsToStageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetNewTicket", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool GetNewTicket(int sessionId, int stationType, out TicketInfo ticketInfo) {
            // ticketInfo is an out parameter, so it only comes back in the reply. The request
            // array holds just sessionId and stationType.
            object[] results = this.Invoke("GetNewTicket", new object[] {
                        sessionId,
                        stationType});
            // The reply lists the return value first and then out parameters, so the success flag
            // sits at index 0 and the ticket at index 1. ticketInfo is assigned before the return
            // because an out parameter must be set on every normal exit.
            ticketInfo = ((TicketInfo)(results[1]));
            return ((bool)(results[0]));
        }

        public System.IAsyncResult BeginGetNewTicket(int sessionId, int stationType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetNewTicket", new object[] {
                        sessionId,
                        stationType}, callback, asyncState);
        }

        public bool EndGetNewTicket(System.IAsyncResult asyncResult, out TicketInfo ticketInfo) {
            object[] results = this.EndInvoke(asyncResult);
            // The layout matches the blocking call: index 0 is the flag and index 1 the ticket.
            // The ticket is only available here, not from BeginGetNewTicket.
            ticketInfo = ((TicketInfo)(results[1]));
            return ((bool)(results[0]));
        }

        public void GetNewTicketAsync(int sessionId, int stationType) {
            this.GetNewTicketAsync(sessionId, stationType, null);
        }

        public void GetNewTicketAsync(int sessionId, int stationType, object userState) {
            if ((this.GetNewTicketOperationCompleted == null)) {
                this.GetNewTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewTicketOperationCompleted);
            }
            this.InvokeAsync("GetNewTicket", new object[] {
                        sessionId,
                        stationType}, this.GetNewTicketOperationCompleted, userState);
        }

        private void OnGetNewTicketOperationCompleted(object arg) {
            if ((this.GetNewTicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array is handed over because it holds both the success flag
                // and the ticket.
                this.GetNewTicketCompleted(this, new GetNewTicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
