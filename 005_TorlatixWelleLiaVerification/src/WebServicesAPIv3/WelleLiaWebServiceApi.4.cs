namespace Torlatix.WelleLia.Verification.WebServicesAPIv3 {
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    public partial class WelleLiaWebServiceApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// WriteToLog returns nothing, so completion wraps the base args in a plain
        /// AsyncCompletedEventArgs that carries only Error, Cancelled and UserState. With no
        /// WriteToLogCompleted handler, a failed call goes unnoticed.
        /// </summary>
        private void OnWriteToLogOperationCompleted(object arg) {
            if ((this.WriteToLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WriteToLogCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAvailableTasks", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("tasks")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Task[] GetAvailableTasks(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches) {
            // Invoke looks up the SOAP and XML attributes through the method named by this string,
            // so the string must stay equal to this method's name. The object array is serialized
            // in parameter-list order, so its entries must keep the order sessionId, projectId,
            // processingStage, onlyPrivateBatches.
            object[] results = this.Invoke("GetAvailableTasks", new object[] {
                        sessionId,
                        projectId,
                        processingStage,
                        onlyPrivateBatches});
            // The call has one return value and no out or ref parameters, so results[0] is the
            // deserialized "tasks" array.
            return ((Task[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableTasks(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            // Begin methods have no XML attributes of their own. They pass the sync method's name,
            // so the request is built from the attributes on GetAvailableTasks. Changing those
            // attributes changes the wire format of the blocking, Begin/End and event-based calls
            // alike.
            return this.BeginInvoke("GetAvailableTasks", new object[] {
                        sessionId,
                        projectId,
                        processingStage,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <remarks/>
        public Task[] EndGetAvailableTasks(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows the call's failure here, such as a SOAP fault or transport error,
            // rather than in the Begin call. It needs the IAsyncResult returned by this proxy's
            // BeginGetAvailableTasks.
            object[] results = this.EndInvoke(asyncResult);
            return ((Task[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAvailableTasksAsync(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches) {
            // This overload passes a null userState, so handlers see UserState as null and cannot
            // tell concurrent calls apart by it.
            this.GetAvailableTasksAsync(sessionId, projectId, processingStage, onlyPrivateBatches, null);
        }
        
        /// <remarks/>
        public void GetAvailableTasksAsync(int sessionId, int projectId, int processingStage, bool onlyPrivateBatches, object userState) {
            // The completion delegate is built on first use and kept in the field, so later calls
            // reuse the same instance.
            if ((this.GetAvailableTasksOperationCompleted == null)) {
                this.GetAvailableTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableTasksOperationCompleted);
            }
            // InvokeAsync returns at once. Completion runs OnGetAvailableTasksOperationCompleted
            // through the synchronization context captured when this call starts, not on the
            // thread that made the request.
            this.InvokeAsync("GetAvailableTasks", new object[] {
                        sessionId,
                        projectId,
                        processingStage,
                        onlyPrivateBatches}, this.GetAvailableTasksOperationCompleted, userState);
        }
        
        private void OnGetAvailableTasksOperationCompleted(object arg) {
            // With no handler attached, both the task list and any Error from the call are dropped
            // without trace.
            if ((this.GetAvailableTasksCompleted != null)) {
                // The base class posts an InvokeCompletedEventArgs here. Its Results, Error,
                // Cancelled and UserState are handed on to the typed event args.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableTasksCompleted(this, new GetAvailableTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAvailableTasksByStageId", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("tasks")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Task[] GetAvailableTasksByStageId(int sessionId, int projectId, [System.Xml.Serialization.XmlArrayItemAttribute("stageId", IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] int[] stageIds, bool onlyPrivateBatches) {
            // Because the array is marked nullable, a null stageIds is sent as an element with
            // xsi:nil rather than being left out. Each id is written as a "stageId" item, so {3,
            // 5} goes as two stageId elements.
            object[] results = this.Invoke("GetAvailableTasksByStageId", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        onlyPrivateBatches});
            return ((Task[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableTasksByStageId(int sessionId, int projectId, int[] stageIds, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            // This passes the sync method's name, so the request uses the stageId item naming and
            // nullable array declared on GetAvailableTasksByStageId.
            return this.BeginInvoke("GetAvailableTasksByStageId", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <remarks/>
        public Task[] EndGetAvailableTasksByStageId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Task[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAvailableTasksByStageIdAsync(int sessionId, int projectId, int[] stageIds, bool onlyPrivateBatches) {
            this.GetAvailableTasksByStageIdAsync(sessionId, projectId, stageIds, onlyPrivateBatches, null);
        }
        
        /// <remarks/>
        public void GetAvailableTasksByStageIdAsync(int sessionId, int projectId, int[] stageIds, bool onlyPrivateBatches, object userState) {
            // The completion delegate is created once per proxy instance and reused by later
            // calls.
            if ((this.GetAvailableTasksByStageIdOperationCompleted == null)) {
                this.GetAvailableTasksByStageIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableTasksByStageIdOperationCompleted);
            }
            this.InvokeAsync("GetAvailableTasksByStageId", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        onlyPrivateBatches}, this.GetAvailableTasksByStageIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a GetAvailableTasksByStageIdCompleted handler, the result and any Error are
        /// discarded.
        /// </summary>
        private void OnGetAvailableTasksByStageIdOperationCompleted(object arg) {
            if ((this.GetAvailableTasksByStageIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableTasksByStageIdCompleted(this, new GetAvailableTasksByStageIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAvailableTasksByStageIdEx", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("tasks")]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Task[] GetAvailableTasksByStageIdEx(int sessionId, int projectId, [System.Xml.Serialization.XmlArrayItemAttribute("stageId", IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] int[] stageIds, [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] RegistrationProperty[] filterRegParams, bool onlyPrivateBatches) {
            // stageIds must come before filterRegParams, as in the parameter list. A null
            // filterRegParams array is sent as a nil element because the array is nullable. Null
            // entries inside it are not written at all, since items are marked not nullable.
            object[] results = this.Invoke("GetAvailableTasksByStageIdEx", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        filterRegParams,
                        onlyPrivateBatches});
            return ((Task[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAvailableTasksByStageIdEx(int sessionId, int projectId, int[] stageIds, RegistrationProperty[] filterRegParams, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            // The filterRegParams and stageIds shapes come from the attributes on
            // GetAvailableTasksByStageIdEx, looked up by this name.
            return this.BeginInvoke("GetAvailableTasksByStageIdEx", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        filterRegParams,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <remarks/>
        public Task[] EndGetAvailableTasksByStageIdEx(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Task[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAvailableTasksByStageIdExAsync(int sessionId, int projectId, int[] stageIds, RegistrationProperty[] filterRegParams, bool onlyPrivateBatches) {
            this.GetAvailableTasksByStageIdExAsync(sessionId, projectId, stageIds, filterRegParams, onlyPrivateBatches, null);
        }
        
        /// <remarks/>
        public void GetAvailableTasksByStageIdExAsync(int sessionId, int projectId, int[] stageIds, RegistrationProperty[] filterRegParams, bool onlyPrivateBatches, object userState) {
            if ((this.GetAvailableTasksByStageIdExOperationCompleted == null)) {
                this.GetAvailableTasksByStageIdExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableTasksByStageIdExOperationCompleted);
            }
            this.InvokeAsync("GetAvailableTasksByStageIdEx", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        filterRegParams,
                        onlyPrivateBatches}, this.GetAvailableTasksByStageIdExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler attached, the task list and any Error from the call are discarded.
        /// </summary>
        private void OnGetAvailableTasksByStageIdExOperationCompleted(object arg) {
            if ((this.GetAvailableTasksByStageIdExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableTasksByStageIdExCompleted(this, new GetAvailableTasksByStageIdExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetTaskInfo", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("task")]
        public Task GetTaskInfo(int taskId) {
            // Unlike the other calls, GetTaskInfo sends only taskId and no sessionId. The "task"
            // element of the reply is deserialized into one Task.
            object[] results = this.Invoke("GetTaskInfo", new object[] {
                        taskId});
            return ((Task)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaskInfo(int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskInfo", new object[] {
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public Task EndGetTaskInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // EndInvoke rethrows the call's failure here, and results[0] holds the single Task
            // that was read.
            return ((Task)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskInfoAsync(int taskId) {
            this.GetTaskInfoAsync(taskId, null);
        }
        
        /// <remarks/>
        public void GetTaskInfoAsync(int taskId, object userState) {
            if ((this.GetTaskInfoOperationCompleted == null)) {
                this.GetTaskInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskInfoOperationCompleted);
            }
            this.InvokeAsync("GetTaskInfo", new object[] {
                        taskId}, this.GetTaskInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a GetTaskInfoCompleted handler, the returned Task and any Error are discarded.
        /// </summary>
        private void OnGetTaskInfoOperationCompleted(object arg) {
            if ((this.GetTaskInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskInfoCompleted(this, new GetTaskInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CreateTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("taskId")]
        public int CreateTask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, [System.Xml.Serialization.XmlArrayItemAttribute("DocId", IsNullable=false)] int[] docIds, bool setAsCurrentTask) {
            // Six of these eight values are ints, so reordering batchId, stageExternalId, priority
            // or userId here still compiles but sends each value under the wrong element. The
            // order must match the parameter list exactly.
            object[] results = this.Invoke("CreateTask", new object[] {
                        sessionId,
                        batchId,
                        stageExternalId,
                        priority,
                        comment,
                        userId,
                        docIds,
                        setAsCurrentTask});
            // results[0] is the boxed int read from the "taskId" response element; the cast
            // unboxes it.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateTask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask, System.AsyncCallback callback, object asyncState) {
            // The DocId item naming used here comes from the attribute on CreateTask, found
            // through this method name.
            return this.BeginInvoke("CreateTask", new object[] {
                        sessionId,
                        batchId,
                        stageExternalId,
                        priority,
                        comment,
                        userId,
                        docIds,
                        setAsCurrentTask}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCreateTask(System.IAsyncResult asyncResult) {
            // The id of the created task is available only through this call, so a Begin without a
            // matching End leaves it unread.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CreateTaskAsync(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask) {
            this.CreateTaskAsync(sessionId, batchId, stageExternalId, priority, comment, userId, docIds, setAsCurrentTask, null);
        }
        
        /// <remarks/>
        public void CreateTaskAsync(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, bool setAsCurrentTask, object userState) {
            if ((this.CreateTaskOperationCompleted == null)) {
                this.CreateTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTaskOperationCompleted);
            }
            this.InvokeAsync("CreateTask", new object[] {
                        sessionId,
                        batchId,
                        stageExternalId,
                        priority,
                        comment,
                        userId,
                        docIds,
                        setAsCurrentTask}, this.CreateTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler, the new task id and any Error are discarded, even though the task may
        /// already have been created on the server.
        /// </summary>
        private void OnCreateTaskOperationCompleted(object arg) {
            if ((this.CreateTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTaskCompleted(this, new CreateTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CreateSubtask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("taskId")]
        public int CreateSubtask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, [System.Xml.Serialization.XmlArrayItemAttribute("DocId", IsNullable=false)] int[] docIds) {
            // CreateSubtask takes the same values as CreateTask without setAsCurrentTask. The
            // docIds array is not marked nullable, so a null docIds is left out of the request
            // rather than sent as nil.
            object[] results = this.Invoke("CreateSubtask", new object[] {
                        sessionId,
                        batchId,
                        stageExternalId,
                        priority,
                        comment,
                        userId,
                        docIds});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateSubtask(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateSubtask", new object[] {
                        sessionId,
                        batchId,
                        stageExternalId,
                        priority,
                        comment,
                        userId,
                        docIds}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndCreateSubtask(System.IAsyncResult asyncResult) {
            // The id of the created subtask is available only through this call, and any failure
            // is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void CreateSubtaskAsync(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds) {
            this.CreateSubtaskAsync(sessionId, batchId, stageExternalId, priority, comment, userId, docIds, null);
        }
        
        /// <remarks/>
        public void CreateSubtaskAsync(int sessionId, int batchId, int stageExternalId, int priority, string comment, int userId, int[] docIds, object userState) {
            if ((this.CreateSubtaskOperationCompleted == null)) {
                this.CreateSubtaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateSubtaskOperationCompleted);
            }
            this.InvokeAsync("CreateSubtask", new object[] {
                        sessionId,
                        batchId,
                        stageExternalId,
                        priority,
                        comment,
                        userId,
                        docIds}, this.CreateSubtaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler, the new subtask id and any Error are discarded, even though the
        /// subtask may already exist on the server.
        /// </summary>
        private void OnCreateSubtaskOperationCompleted(object arg) {
            if ((this.CreateSubtaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateSubtaskCompleted(this, new CreateSubtaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SendSubtaskToProcessing", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendSubtaskToProcessing(int sessionId, int taskId) {
            // SendSubtaskToProcessing has no return value, so the result array is not read. A
            // failure shows up only as an exception thrown from Invoke.
            this.Invoke("SendSubtaskToProcessing", new object[] {
                        sessionId,
                        taskId});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSendSubtaskToProcessing(int sessionId, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendSubtaskToProcessing", new object[] {
                        sessionId,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSendSubtaskToProcessing(System.IAsyncResult asyncResult) {
            // EndInvoke is still needed even though nothing is returned, because a failure of the
            // call is rethrown only here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void SendSubtaskToProcessingAsync(int sessionId, int taskId) {
            this.SendSubtaskToProcessingAsync(sessionId, taskId, null);
        }
        
        /// <remarks/>
        public void SendSubtaskToProcessingAsync(int sessionId, int taskId, object userState) {
            if ((this.SendSubtaskToProcessingOperationCompleted == null)) {
                this.SendSubtaskToProcessingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSendSubtaskToProcessingOperationCompleted);
            }
            this.InvokeAsync("SendSubtaskToProcessing", new object[] {
                        sessionId,
                        taskId}, this.SendSubtaskToProcessingOperationCompleted, userState);
        }
        
        private void OnSendSubtaskToProcessingOperationCompleted(object arg) {
            if ((this.SendSubtaskToProcessingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded, because a void operation has
                // no Results. Without a handler, a failed send is lost.
                this.SendSubtaskToProcessingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#OpenTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool OpenTask(int sessionId, int taskId) {
            // The reply's "result" element comes back as a bool. A false is an ordinary answer,
            // while faults are thrown from Invoke instead.
            object[] results = this.Invoke("OpenTask", new object[] {
                        sessionId,
                        taskId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOpenTask(int sessionId, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OpenTask", new object[] {
                        sessionId,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndOpenTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void OpenTaskAsync(int sessionId, int taskId) {
            this.OpenTaskAsync(sessionId, taskId, null);
        }
        
        /// <remarks/>
        public void OpenTaskAsync(int sessionId, int taskId, object userState) {
            if ((this.OpenTaskOperationCompleted == null)) {
                this.OpenTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenTaskOperationCompleted);
            }
            this.InvokeAsync("OpenTask", new object[] {
                        sessionId,
                        taskId}, this.OpenTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without an OpenTaskCompleted handler, the bool result and any Error are discarded.
        /// </summary>
        private void OnOpenTaskOperationCompleted(object arg) {
            if ((this.OpenTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OpenTaskCompleted(this, new OpenTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#OpenTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool OpenTaskWithStageCheck(int sessionId, int taskId) {
            // This takes the same sessionId and taskId as OpenTask and also returns the "result"
            // element as a bool. The string must stay equal to this method's name.
            object[] results = this.Invoke("OpenTaskWithStageCheck", new object[] {
                        sessionId,
                        taskId});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginOpenTaskWithStageCheck(int sessionId, int taskId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OpenTaskWithStageCheck", new object[] {
                        sessionId,
                        taskId}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndOpenTaskWithStageCheck(System.IAsyncResult asyncResult) {
            // Any failure is rethrown here. Otherwise results[0] holds the boxed bool from the
            // "result" element.
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void OpenTaskWithStageCheckAsync(int sessionId, int taskId) {
            this.OpenTaskWithStageCheckAsync(sessionId, taskId, null);
        }
        
        /// <remarks/>
        public void OpenTaskWithStageCheckAsync(int sessionId, int taskId, object userState) {
            if ((this.OpenTaskWithStageCheckOperationCompleted == null)) {
                this.OpenTaskWithStageCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenTaskWithStageCheckOperationCompleted);
            }
            this.InvokeAsync("OpenTaskWithStageCheck", new object[] {
                        sessionId,
                        taskId}, this.OpenTaskWithStageCheckOperationCompleted, userState);
        }
        
        private void OnOpenTaskWithStageCheckOperationCompleted(object arg) {
            if ((this.OpenTaskWithStageCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OpenTaskWithStageCheckCompleted(this, new OpenTaskWithStageCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetTask", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("taskId")]
        public int GetTask(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches) {
            // The two bool flags sit next to each other, so swapping onlyPreprocessedTasks and
            // onlyPrivateBatches still compiles but changes which tasks are asked for.
            object[] results = this.Invoke("GetTask", new object[] {
                        sessionId,
                        projectId,
                        stageType,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTask(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTask", new object[] {
                        sessionId,
                        projectId,
                        stageType,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskAsync(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches) {
            this.GetTaskAsync(sessionId, projectId, stageType, onlyPreprocessedTasks, onlyPrivateBatches, null);
        }
        
        /// <remarks/>
        public void GetTaskAsync(int sessionId, int projectId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches, object userState) {
            if ((this.GetTaskOperationCompleted == null)) {
                this.GetTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskOperationCompleted);
            }
            this.InvokeAsync("GetTask", new object[] {
                        sessionId,
                        projectId,
                        stageType,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches}, this.GetTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a GetTaskCompleted handler, the task id and any Error are discarded.
        /// </summary>
        private void OnGetTaskOperationCompleted(object arg) {
            if ((this.GetTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskCompleted(this, new GetTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetTaskFromBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("taskId")]
        public int GetTaskFromBatch(int sessionId, int projectId, int batchId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches) {
            // Here batchId sits between projectId and stageType, unlike in GetTask. The array must
            // follow this parameter list, not GetTask's.
            object[] results = this.Invoke("GetTaskFromBatch", new object[] {
                        sessionId,
                        projectId,
                        batchId,
                        stageType,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaskFromBatch(int sessionId, int projectId, int batchId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTaskFromBatch", new object[] {
                        sessionId,
                        projectId,
                        batchId,
                        stageType,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetTaskFromBatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskFromBatchAsync(int sessionId, int projectId, int batchId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches) {
            this.GetTaskFromBatchAsync(sessionId, projectId, batchId, stageType, onlyPreprocessedTasks, onlyPrivateBatches, null);
        }
        
        /// <remarks/>
        public void GetTaskFromBatchAsync(int sessionId, int projectId, int batchId, int stageType, bool onlyPreprocessedTasks, bool onlyPrivateBatches, object userState) {
            if ((this.GetTaskFromBatchOperationCompleted == null)) {
                this.GetTaskFromBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskFromBatchOperationCompleted);
            }
            this.InvokeAsync("GetTaskFromBatch", new object[] {
                        sessionId,
                        projectId,
                        batchId,
                        stageType,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches}, this.GetTaskFromBatchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler, the task id and any Error are discarded.
        /// </summary>
        private void OnGetTaskFromBatchOperationCompleted(object arg) {
            if ((this.GetTaskFromBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskFromBatchCompleted(this, new GetTaskFromBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetTaskByStageId", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("taskId")]
        public int GetTaskByStageId(int sessionId, int projectId, [System.Xml.Serialization.XmlArrayItemAttribute("stageId", IsNullable=false)] [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches) {
            // A null stageIds array is sent as a nil element, and each id is written as a
            // "stageId" item. This is the same shape as in GetAvailableTasksByStageId.
            object[] results = this.Invoke("GetTaskByStageId", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetTaskByStageId(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches, System.AsyncCallback callback, object asyncState) {
            // The stageIds shape comes from GetTaskByStageId's attributes, found through this
            // method name.
            return this.BeginInvoke("GetTaskByStageId", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndGetTaskByStageId(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetTaskByStageIdAsync(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches) {
            this.GetTaskByStageIdAsync(sessionId, projectId, stageIds, onlyPreprocessedTasks, onlyPrivateBatches, null);
        }
        
        /// <remarks/>
        public void GetTaskByStageIdAsync(int sessionId, int projectId, int[] stageIds, bool onlyPreprocessedTasks, bool onlyPrivateBatches, object userState) {
            if ((this.GetTaskByStageIdOperationCompleted == null)) {
                this.GetTaskByStageIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTaskByStageIdOperationCompleted);
            }
            this.InvokeAsync("GetTaskByStageId", new object[] {
                        sessionId,
                        projectId,
                        stageIds,
                        onlyPreprocessedTasks,
                        onlyPrivateBatches}, this.GetTaskByStageIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler, the task id and any Error are discarded.
        /// </summary>
        private void OnGetTaskByStageIdOperationCompleted(object arg) {
            if ((this.GetTaskByStageIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaskByStageIdCompleted(this, new GetTaskByStageIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
