#pragma warning disable 1591

namespace Torlatix.WelleLia.Verification.WebServicesAPIv3 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.6.1055.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WelleLiaWebServiceSoap", Namespace="urn:http://www.torlatix.com/WelleLia")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Project[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessingStage[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Template[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(int[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrationPropertyDef[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BatchType[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BatchTypeIdentity[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegistrationProperty[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Page[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrderItem[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Document[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(string[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Batch[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LogRecord[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LicenseCustomFeature[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ServerRequest[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Queue[]))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Role[]))]
    public partial class WelleLiaWebServiceApi : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback GetServerVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback OpenSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSessionInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjectsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjectsForUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjectsForStationTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessingStagesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchTypeTemplatesOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseSessionOperationCompleted;
        
        private System.Threading.SendOrPostCallback OpenProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseProjectOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllowedBatchTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchIdsRangeOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddNewPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback MoveBatchItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback ProcessBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchPercentCompletedOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentResultsListOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadDocumentResultOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsSessionExistsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFilteredBatchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProcessedBatchesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback OpenBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePageOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDocumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReplacePageImageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentPropertiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadCustomFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveCustomFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveCustomFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustomFileNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback LoadAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback RemoveAttachmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAttachmentNamesOperationCompleted;
        
        private System.Threading.SendOrPostCallback WriteToLogOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableTasksByStageIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableTasksByStageIdExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSubtaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendSubtaskToProcessingOperationCompleted;
        
        private System.Threading.SendOrPostCallback OpenTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback OpenTaskWithStageCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskFromBatchOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskByStageIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaskDocumentsOperationCompleted;
        
        private System.Threading.SendOrPostCallback CloseTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelTaskWithCheckOperationCompleted;
        
        private System.Threading.SendOrPostCallback PostponeTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPostponedTasksOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTaskToExceptionOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendTaskOperationCompleted;
        
        private System.Threading.SendOrPostCallback AcceptEulaOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsEulaAcceptedOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsTaskModifiedOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendBatchToStageOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDocumentsToStageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReleaseTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback HasRightsForBatchTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSettingValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetSettingValueOperationCompleted;
        
        private System.Threading.SendOrPostCallback FindUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddUserIfNotExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableUsersOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRequestOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetRequestStatusOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRequestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAvailableQueuesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserStatisticsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserRolesOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTaskPriorityOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetDocumentPriorityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentUserIdentityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCurrentUserAuthTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback DuplicateProjectOperationCompleted;
        
        public WelleLiaWebServiceApi() {
            this.Url = "http://localhost/WelleLia12/Server/API/Soap";
        }
        
        public event GetServerVersionCompletedEventHandler GetServerVersionCompleted;
        
        public event OpenSessionCompletedEventHandler OpenSessionCompleted;
        
        public event GetSessionInfoCompletedEventHandler GetSessionInfoCompleted;
        
        public event GetProjectsCompletedEventHandler GetProjectsCompleted;
        
        public event GetProjectsForUserCompletedEventHandler GetProjectsForUserCompleted;
        
        public event GetProjectsForStationTypeCompletedEventHandler GetProjectsForStationTypeCompleted;
        
        public event GetProcessingStagesCompletedEventHandler GetProcessingStagesCompleted;
        
        public event GetTemplatesCompletedEventHandler GetTemplatesCompleted;
        
        public event GetBatchTypeTemplatesCompletedEventHandler GetBatchTypeTemplatesCompleted;
        
        public event CloseSessionCompletedEventHandler CloseSessionCompleted;
        
        public event OpenProjectCompletedEventHandler OpenProjectCompleted;
        
        public event CloseProjectCompletedEventHandler CloseProjectCompleted;
        
        public event GetBatchTypesCompletedEventHandler GetBatchTypesCompleted;
        
        public event GetAllowedBatchTypesCompletedEventHandler GetAllowedBatchTypesCompleted;
        
        public event AddNewBatchCompletedEventHandler AddNewBatchCompleted;
        
        public event DeleteBatchCompletedEventHandler DeleteBatchCompleted;
        
        public event AddNewImageCompletedEventHandler AddNewImageCompleted;
        
        public event GetBatchIdsRangeCompletedEventHandler GetBatchIdsRangeCompleted;
        
        public event AddNewDocumentCompletedEventHandler AddNewDocumentCompleted;
        
        public event AddNewPageCompletedEventHandler AddNewPageCompleted;
        
        public event MoveBatchItemCompletedEventHandler MoveBatchItemCompleted;
        
        public event ProcessBatchCompletedEventHandler ProcessBatchCompleted;
        
        public event GetBatchPercentCompletedCompletedEventHandler GetBatchPercentCompletedCompleted;
        
        public event GetDocumentsCompletedEventHandler GetDocumentsCompleted;
        
        public event GetDocumentResultsListCompletedEventHandler GetDocumentResultsListCompleted;
        
        public event LoadDocumentResultCompletedEventHandler LoadDocumentResultCompleted;
        
        public event IsSessionExistsCompletedEventHandler IsSessionExistsCompleted;
        
        public event GetBatchTypeCompletedEventHandler GetBatchTypeCompleted;
        
        public event GetBatchesCompletedEventHandler GetBatchesCompleted;
        
        public event GetFilteredBatchesCompletedEventHandler GetFilteredBatchesCompleted;
        
        public event GetProcessedBatchesCompletedEventHandler GetProcessedBatchesCompleted;
        
        public event GetBatchCompletedEventHandler GetBatchCompleted;
        
        public event UpdateBatchCompletedEventHandler UpdateBatchCompleted;
        
        public event OpenBatchCompletedEventHandler OpenBatchCompleted;
        
        public event CloseBatchCompletedEventHandler CloseBatchCompleted;
        
        public event GetDocumentCompletedEventHandler GetDocumentCompleted;
        
        public event DeletePageCompletedEventHandler DeletePageCompleted;
        
        public event DeleteDocumentCompletedEventHandler DeleteDocumentCompleted;
        
        public event ReplacePageImageCompletedEventHandler ReplacePageImageCompleted;
        
        public event SetDocumentPropertiesCompletedEventHandler SetDocumentPropertiesCompleted;
        
        public event LoadCustomFileCompletedEventHandler LoadCustomFileCompleted;
        
        public event SaveCustomFileCompletedEventHandler SaveCustomFileCompleted;
        
        public event RemoveCustomFileCompletedEventHandler RemoveCustomFileCompleted;
        
        public event GetCustomFileNamesCompletedEventHandler GetCustomFileNamesCompleted;
        
        public event LoadAttachmentCompletedEventHandler LoadAttachmentCompleted;
        
        public event SaveAttachmentCompletedEventHandler SaveAttachmentCompleted;
        
        public event RemoveAttachmentCompletedEventHandler RemoveAttachmentCompleted;
        
        public event GetAttachmentNamesCompletedEventHandler GetAttachmentNamesCompleted;
        
        public event WriteToLogCompletedEventHandler WriteToLogCompleted;
        
        public event GetAvailableTasksCompletedEventHandler GetAvailableTasksCompleted;
        
        public event GetAvailableTasksByStageIdCompletedEventHandler GetAvailableTasksByStageIdCompleted;
        
        public event GetAvailableTasksByStageIdExCompletedEventHandler GetAvailableTasksByStageIdExCompleted;
        
        public event GetTaskInfoCompletedEventHandler GetTaskInfoCompleted;
        
        public event CreateTaskCompletedEventHandler CreateTaskCompleted;
        
        public event CreateSubtaskCompletedEventHandler CreateSubtaskCompleted;
        
        public event SendSubtaskToProcessingCompletedEventHandler SendSubtaskToProcessingCompleted;
        
        public event OpenTaskCompletedEventHandler OpenTaskCompleted;
        
        public event OpenTaskWithStageCheckCompletedEventHandler OpenTaskWithStageCheckCompleted;
        
        public event GetTaskCompletedEventHandler GetTaskCompleted;
        
        public event GetTaskFromBatchCompletedEventHandler GetTaskFromBatchCompleted;
        
        public event GetTaskByStageIdCompletedEventHandler GetTaskByStageIdCompleted;
        
        public event GetCurrentTaskCompletedEventHandler GetCurrentTaskCompleted;
        
        public event GetTaskDocumentsCompletedEventHandler GetTaskDocumentsCompleted;
        
        public event CloseTaskCompletedEventHandler CloseTaskCompleted;
        
        public event CancelTaskCompletedEventHandler CancelTaskCompleted;
        
        public event CancelTaskWithCheckCompletedEventHandler CancelTaskWithCheckCompleted;
        
        public event PostponeTaskCompletedEventHandler PostponeTaskCompleted;
        
        public event GetPostponedTasksCompletedEventHandler GetPostponedTasksCompleted;
        
        public event SendTaskToExceptionCompletedEventHandler SendTaskToExceptionCompleted;
        
        public event SendTaskCompletedEventHandler SendTaskCompleted;
        
        public event AcceptEulaCompletedEventHandler AcceptEulaCompleted;
        
        public event IsEulaAcceptedCompletedEventHandler IsEulaAcceptedCompleted;
        
        public event IsTaskModifiedCompletedEventHandler IsTaskModifiedCompleted;
        
        public event SendBatchToStageCompletedEventHandler SendBatchToStageCompleted;
        
        public event SendDocumentsToStageCompletedEventHandler SendDocumentsToStageCompleted;
        
        public event GetNewTicketCompletedEventHandler GetNewTicketCompleted;
        
        public event UpdateTicketCompletedEventHandler UpdateTicketCompleted;
        
        public event ReleaseTicketCompletedEventHandler ReleaseTicketCompleted;
        
        public event HasRightsForBatchTypeCompletedEventHandler HasRightsForBatchTypeCompleted;
        
        public event GetSettingValueCompletedEventHandler GetSettingValueCompleted;
        
        public event SetSettingValueCompletedEventHandler SetSettingValueCompleted;
        
        public event FindUserCompletedEventHandler FindUserCompleted;
        
        public event AddUserIfNotExistCompletedEventHandler AddUserIfNotExistCompleted;
        
        public event GetUserCompletedEventHandler GetUserCompleted;
        
        public event GetUsersCompletedEventHandler GetUsersCompleted;
        
        public event GetAvailableUsersCompletedEventHandler GetAvailableUsersCompleted;
        
        public event CreateRequestCompletedEventHandler CreateRequestCompleted;
        
        public event DeleteRequestCompletedEventHandler DeleteRequestCompleted;
        
        public event GetRequestStatusCompletedEventHandler GetRequestStatusCompleted;
        
        public event SetRequestStatusCompletedEventHandler SetRequestStatusCompleted;
        
        public event GetRequestsCompletedEventHandler GetRequestsCompleted;
        
        public event GetAvailableQueuesCompletedEventHandler GetAvailableQueuesCompleted;
        
        public event GetUserStatisticsCompletedEventHandler GetUserStatisticsCompleted;
        
        public event GetRolesCompletedEventHandler GetRolesCompleted;
        
        public event GetUserRolesCompletedEventHandler GetUserRolesCompleted;
        
        public event SetTaskPriorityCompletedEventHandler SetTaskPriorityCompleted;
        
        public event SetDocumentPriorityCompletedEventHandler SetDocumentPriorityCompleted;
        
        public event GetCurrentUserIdentityCompletedEventHandler GetCurrentUserIdentityCompleted;
        
        public event GetCurrentUserAuthTicketCompletedEventHandler GetCurrentUserAuthTicketCompleted;
        
        public event DuplicateProjectCompletedEventHandler DuplicateProjectCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetServerVersion", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public string GetServerVersion() {
            object[] results = this.Invoke("GetServerVersion", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetServerVersion(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerVersion", new object[0], callback, asyncState);
        }
        
        public string EndGetServerVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetServerVersionAsync() {
            this.GetServerVersionAsync(null);
        }
        
        public void GetServerVersionAsync(object userState) {
            if ((this.GetServerVersionOperationCompleted == null)) {
                this.GetServerVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetServerVersionOperationCompleted);
            }
            this.InvokeAsync("GetServerVersion", new object[0], this.GetServerVersionOperationCompleted, userState);
        }
        
        private void OnGetServerVersionOperationCompleted(object arg) {
            if ((this.GetServerVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetServerVersionCompleted(this, new GetServerVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#OpenSession", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("sessionId")]
        public int OpenSession(int roleType, int stationType) {
            object[] results = this.Invoke("OpenSession", new object[] {
                        roleType,
                        stationType});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginOpenSession(int roleType, int stationType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OpenSession", new object[] {
                        roleType,
                        stationType}, callback, asyncState);
        }
        
        public int EndOpenSession(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void OpenSessionAsync(int roleType, int stationType) {
            this.OpenSessionAsync(roleType, stationType, null);
        }
        
        public void OpenSessionAsync(int roleType, int stationType, object userState) {
            if ((this.OpenSessionOperationCompleted == null)) {
                this.OpenSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenSessionOperationCompleted);
            }
            this.InvokeAsync("OpenSession", new object[] {
                        roleType,
                        stationType}, this.OpenSessionOperationCompleted, userState);
        }
        
        private void OnOpenSessionOperationCompleted(object arg) {
            if ((this.OpenSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OpenSessionCompleted(this, new OpenSessionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetSessionInfo", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userId")]
        public int GetSessionInfo(int sessionId, out string userName, out string computerName, out int roleType) {
            object[] results = this.Invoke("GetSessionInfo", new object[] {
                        sessionId});
            userName = ((string)(results[1]));
            computerName = ((string)(results[2]));
            roleType = ((int)(results[3]));
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSessionInfo(int sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSessionInfo", new object[] {
                        sessionId}, callback, asyncState);
        }
        
        public int EndGetSessionInfo(System.IAsyncResult asyncResult, out string userName, out string computerName, out int roleType) {
            object[] results = this.EndInvoke(asyncResult);
            userName = ((string)(results[1]));
            computerName = ((string)(results[2]));
            roleType = ((int)(results[3]));
            return ((int)(results[0]));
        }
        
        public void GetSessionInfoAsync(int sessionId) {
            this.GetSessionInfoAsync(sessionId, null);
        }
        
        public void GetSessionInfoAsync(int sessionId, object userState) {
            if ((this.GetSessionInfoOperationCompleted == null)) {
                this.GetSessionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSessionInfoOperationCompleted);
            }
            this.InvokeAsync("GetSessionInfo", new object[] {
                        sessionId}, this.GetSessionInfoOperationCompleted, userState);
        }
        
        private void OnGetSessionInfoOperationCompleted(object arg) {
            if ((this.GetSessionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSessionInfoCompleted(this, new GetSessionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetProjects", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("projects", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Project[] GetProjects() {
            object[] results = this.Invoke("GetProjects", new object[0]);
            return ((Project[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjects(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjects", new object[0], callback, asyncState);
        }
        
        public Project[] EndGetProjects(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Project[])(results[0]));
        }
        
        public void GetProjectsAsync() {
            this.GetProjectsAsync(null);
        }
        
        public void GetProjectsAsync(object userState) {
            if ((this.GetProjectsOperationCompleted == null)) {
                this.GetProjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectsOperationCompleted);
            }
            this.InvokeAsync("GetProjects", new object[0], this.GetProjectsOperationCompleted, userState);
        }
        
        private void OnGetProjectsOperationCompleted(object arg) {
            if ((this.GetProjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectsCompleted(this, new GetProjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetProjectsForUser", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("projects", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Project[] GetProjectsForUser(int userId, int roleType) {
            object[] results = this.Invoke("GetProjectsForUser", new object[] {
                        userId,
                        roleType});
            return ((Project[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjectsForUser(int userId, int roleType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectsForUser", new object[] {
                        userId,
                        roleType}, callback, asyncState);
        }
        
        public Project[] EndGetProjectsForUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Project[])(results[0]));
        }
        
        public void GetProjectsForUserAsync(int userId, int roleType) {
            this.GetProjectsForUserAsync(userId, roleType, null);
        }
        
        public void GetProjectsForUserAsync(int userId, int roleType, object userState) {
            if ((this.GetProjectsForUserOperationCompleted == null)) {
                this.GetProjectsForUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectsForUserOperationCompleted);
            }
            this.InvokeAsync("GetProjectsForUser", new object[] {
                        userId,
                        roleType}, this.GetProjectsForUserOperationCompleted, userState);
        }
        
        private void OnGetProjectsForUserOperationCompleted(object arg) {
            if ((this.GetProjectsForUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectsForUserCompleted(this, new GetProjectsForUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetProjectsForStationType", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("projects", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Project[] GetProjectsForStationType(int userId, int workstationType) {
            object[] results = this.Invoke("GetProjectsForStationType", new object[] {
                        userId,
                        workstationType});
            return ((Project[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetProjectsForStationType(int userId, int workstationType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProjectsForStationType", new object[] {
                        userId,
                        workstationType}, callback, asyncState);
        }
        
        public Project[] EndGetProjectsForStationType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Project[])(results[0]));
        }
        
        public void GetProjectsForStationTypeAsync(int userId, int workstationType) {
            this.GetProjectsForStationTypeAsync(userId, workstationType, null);
        }
        
        public void GetProjectsForStationTypeAsync(int userId, int workstationType, object userState) {
            if ((this.GetProjectsForStationTypeOperationCompleted == null)) {
                this.GetProjectsForStationTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectsForStationTypeOperationCompleted);
            }
            this.InvokeAsync("GetProjectsForStationType", new object[] {
                        userId,
                        workstationType}, this.GetProjectsForStationTypeOperationCompleted, userState);
        }
        
        private void OnGetProjectsForStationTypeOperationCompleted(object arg) {
            if ((this.GetProjectsForStationTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectsForStationTypeCompleted(this, new GetProjectsForStationTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetProcessingStages", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("stages", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public ProcessingStage[] GetProcessingStages(int projectId, int batchTypeId, int stageType, string stageName) {
            object[] results = this.Invoke("GetProcessingStages", new object[] {
                        projectId,
                        batchTypeId,
                        stageType,
                        stageName});
            return ((ProcessingStage[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetProcessingStages(int projectId, int batchTypeId, int stageType, string stageName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetProcessingStages", new object[] {
                        projectId,
                        batchTypeId,
                        stageType,
                        stageName}, callback, asyncState);
        }
        
        public ProcessingStage[] EndGetProcessingStages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProcessingStage[])(results[0]));
        }
        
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
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#OpenTaskWithStageCheck", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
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
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetTemplates", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("templates", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Template[] GetTemplates(int projectId) {
            object[] results = this.Invoke("GetTemplates", new object[] {
                        projectId});
            return ((Template[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetTemplates(int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetTemplates", new object[] {
                        projectId}, callback, asyncState);
        }
        
        public Template[] EndGetTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Template[])(results[0]));
        }
        
        public void GetTemplatesAsync(int projectId) {
            this.GetTemplatesAsync(projectId, null);
        }
        
        public void GetTemplatesAsync(int projectId, object userState) {
            if ((this.GetTemplatesOperationCompleted == null)) {
                this.GetTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetTemplates", new object[] {
                        projectId}, this.GetTemplatesOperationCompleted, userState);
        }
        
        private void OnGetTemplatesOperationCompleted(object arg) {
            if ((this.GetTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTemplatesCompleted(this, new GetTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatchTypeTemplates", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("templateIds", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("templateId", IsNullable=false)]
        public int[] GetBatchTypeTemplates(int projectId, int batchTypeId) {
            object[] results = this.Invoke("GetBatchTypeTemplates", new object[] {
                        projectId,
                        batchTypeId});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetBatchTypeTemplates(int projectId, int batchTypeId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatchTypeTemplates", new object[] {
                        projectId,
                        batchTypeId}, callback, asyncState);
        }
        
        public int[] EndGetBatchTypeTemplates(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetBatchTypeTemplatesAsync(int projectId, int batchTypeId) {
            this.GetBatchTypeTemplatesAsync(projectId, batchTypeId, null);
        }
        
        public void GetBatchTypeTemplatesAsync(int projectId, int batchTypeId, object userState) {
            if ((this.GetBatchTypeTemplatesOperationCompleted == null)) {
                this.GetBatchTypeTemplatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchTypeTemplatesOperationCompleted);
            }
            this.InvokeAsync("GetBatchTypeTemplates", new object[] {
                        projectId,
                        batchTypeId}, this.GetBatchTypeTemplatesOperationCompleted, userState);
        }
        
        private void OnGetBatchTypeTemplatesOperationCompleted(object arg) {
            if ((this.GetBatchTypeTemplatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchTypeTemplatesCompleted(this, new GetBatchTypeTemplatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CloseSession", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CloseSession(int sessionId) {
            this.Invoke("CloseSession", new object[] {
                        sessionId});
        }
        
        public System.IAsyncResult BeginCloseSession(int sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloseSession", new object[] {
                        sessionId}, callback, asyncState);
        }
        
        public void EndCloseSession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CloseSessionAsync(int sessionId) {
            this.CloseSessionAsync(sessionId, null);
        }
        
        public void CloseSessionAsync(int sessionId, object userState) {
            if ((this.CloseSessionOperationCompleted == null)) {
                this.CloseSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseSessionOperationCompleted);
            }
            this.InvokeAsync("CloseSession", new object[] {
                        sessionId}, this.CloseSessionOperationCompleted, userState);
        }
        
        private void OnCloseSessionOperationCompleted(object arg) {
            if ((this.CloseSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#OpenProject", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("projectId")]
        public int OpenProject(int sessionId, string projectNameOrGuid) {
            object[] results = this.Invoke("OpenProject", new object[] {
                        sessionId,
                        projectNameOrGuid});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginOpenProject(int sessionId, string projectNameOrGuid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OpenProject", new object[] {
                        sessionId,
                        projectNameOrGuid}, callback, asyncState);
        }
        
        public int EndOpenProject(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void OpenProjectAsync(int sessionId, string projectNameOrGuid) {
            this.OpenProjectAsync(sessionId, projectNameOrGuid, null);
        }
        
        public void OpenProjectAsync(int sessionId, string projectNameOrGuid, object userState) {
            if ((this.OpenProjectOperationCompleted == null)) {
                this.OpenProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenProjectOperationCompleted);
            }
            this.InvokeAsync("OpenProject", new object[] {
                        sessionId,
                        projectNameOrGuid}, this.OpenProjectOperationCompleted, userState);
        }
        
        private void OnOpenProjectOperationCompleted(object arg) {
            if ((this.OpenProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OpenProjectCompleted(this, new OpenProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CloseProject", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CloseProject(int sessionId, int projectId) {
            this.Invoke("CloseProject", new object[] {
                        sessionId,
                        projectId});
        }
        
        public System.IAsyncResult BeginCloseProject(int sessionId, int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloseProject", new object[] {
                        sessionId,
                        projectId}, callback, asyncState);
        }
        
        public void EndCloseProject(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CloseProjectAsync(int sessionId, int projectId) {
            this.CloseProjectAsync(sessionId, projectId, null);
        }
        
        public void CloseProjectAsync(int sessionId, int projectId, object userState) {
            if ((this.CloseProjectOperationCompleted == null)) {
                this.CloseProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseProjectOperationCompleted);
            }
            this.InvokeAsync("CloseProject", new object[] {
                        sessionId,
                        projectId}, this.CloseProjectOperationCompleted, userState);
        }
        
        private void OnCloseProjectOperationCompleted(object arg) {
            if ((this.CloseProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CloseProjectCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatchTypes", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("batchTypes", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BatchType[] GetBatchTypes(int projectId) {
            object[] results = this.Invoke("GetBatchTypes", new object[] {
                        projectId});
            return ((BatchType[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetBatchTypes(int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatchTypes", new object[] {
                        projectId}, callback, asyncState);
        }
        
        public BatchType[] EndGetBatchTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BatchType[])(results[0]));
        }
        
        public void GetBatchTypesAsync(int projectId) {
            this.GetBatchTypesAsync(projectId, null);
        }
        
        public void GetBatchTypesAsync(int projectId, object userState) {
            if ((this.GetBatchTypesOperationCompleted == null)) {
                this.GetBatchTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchTypesOperationCompleted);
            }
            this.InvokeAsync("GetBatchTypes", new object[] {
                        projectId}, this.GetBatchTypesOperationCompleted, userState);
        }
        
        private void OnGetBatchTypesOperationCompleted(object arg) {
            if ((this.GetBatchTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchTypesCompleted(this, new GetBatchTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAllowedBatchTypes", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("batchTypes", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public BatchTypeIdentity[] GetAllowedBatchTypes(int userId, int roleType, int projectId) {
            object[] results = this.Invoke("GetAllowedBatchTypes", new object[] {
                        userId,
                        roleType,
                        projectId});
            return ((BatchTypeIdentity[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAllowedBatchTypes(int userId, int roleType, int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAllowedBatchTypes", new object[] {
                        userId,
                        roleType,
                        projectId}, callback, asyncState);
        }
        
        public BatchTypeIdentity[] EndGetAllowedBatchTypes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BatchTypeIdentity[])(results[0]));
        }
        
        public void GetAllowedBatchTypesAsync(int userId, int roleType, int projectId) {
            this.GetAllowedBatchTypesAsync(userId, roleType, projectId, null);
        }
        
        public void GetAllowedBatchTypesAsync(int userId, int roleType, int projectId, object userState) {
            if ((this.GetAllowedBatchTypesOperationCompleted == null)) {
                this.GetAllowedBatchTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAllowedBatchTypesOperationCompleted);
            }
            this.InvokeAsync("GetAllowedBatchTypes", new object[] {
                        userId,
                        roleType,
                        projectId}, this.GetAllowedBatchTypesOperationCompleted, userState);
        }
        
        private void OnGetAllowedBatchTypesOperationCompleted(object arg) {
            if ((this.GetAllowedBatchTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAllowedBatchTypesCompleted(this, new GetAllowedBatchTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#DeleteBatch", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool DeleteBatch(int sessionId, int batchId) {
            object[] results = this.Invoke("DeleteBatch", new object[] {
                        sessionId,
                        batchId});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteBatch(int sessionId, int batchId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteBatch", new object[] {
                        sessionId,
                        batchId}, callback, asyncState);
        }
        
        public bool EndDeleteBatch(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DeleteBatchAsync(int sessionId, int batchId) {
            this.DeleteBatchAsync(sessionId, batchId, null);
        }
        
        public void DeleteBatchAsync(int sessionId, int batchId, object userState) {
            if ((this.DeleteBatchOperationCompleted == null)) {
                this.DeleteBatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteBatchOperationCompleted);
            }
            this.InvokeAsync("DeleteBatch", new object[] {
                        sessionId,
                        batchId}, this.DeleteBatchOperationCompleted, userState);
        }
        
        private void OnDeleteBatchOperationCompleted(object arg) {
            if ((this.DeleteBatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteBatchCompleted(this, new DeleteBatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetBatchIdsRange", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("startId")]
        public int GetBatchIdsRange(int batchId, int count, out int endId) {
            object[] results = this.Invoke("GetBatchIdsRange", new object[] {
                        batchId,
                        count});
            endId = ((int)(results[1]));
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetBatchIdsRange(int batchId, int count, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetBatchIdsRange", new object[] {
                        batchId,
                        count}, callback, asyncState);
        }
        
        public int EndGetBatchIdsRange(System.IAsyncResult asyncResult, out int endId) {
            object[] results = this.EndInvoke(asyncResult);
            endId = ((int)(results[1]));
            return ((int)(results[0]));
        }
        
        public void GetBatchIdsRangeAsync(int batchId, int count) {
            this.GetBatchIdsRangeAsync(batchId, count, null);
        }
        
        public void GetBatchIdsRangeAsync(int batchId, int count, object userState) {
            if ((this.GetBatchIdsRangeOperationCompleted == null)) {
                this.GetBatchIdsRangeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBatchIdsRangeOperationCompleted);
            }
            this.InvokeAsync("GetBatchIdsRange", new object[] {
                        batchId,
                        count}, this.GetBatchIdsRangeOperationCompleted, userState);
        }
        
        private void OnGetBatchIdsRangeOperationCompleted(object arg) {
            if ((this.GetBatchIdsRangeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBatchIdsRangeCompleted(this, new GetBatchIdsRangeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#AddNewDocument", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("documentId")]
        public int AddNewDocument(int sessionId, Document document, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)] Page[] pages, bool processDocument, int prevDocId) {
            object[] results = this.Invoke("AddNewDocument", new object[] {
                        sessionId,
                        document,
                        pages,
                        processDocument,
                        prevDocId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginAddNewDocument(int sessionId, Document document, Page[] pages, bool processDocument, int prevDocId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddNewDocument", new object[] {
                        sessionId,
                        document,
                        pages,
                        processDocument,
                        prevDocId}, callback, asyncState);
        }
        
        public int EndAddNewDocument(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void AddNewDocumentAsync(int sessionId, Document document, Page[] pages, bool processDocument, int prevDocId) {
            this.AddNewDocumentAsync(sessionId, document, pages, processDocument, prevDocId, null);
        }
        
        public void AddNewDocumentAsync(int sessionId, Document document, Page[] pages, bool processDocument, int prevDocId, object userState) {
            if ((this.AddNewDocumentOperationCompleted == null)) {
                this.AddNewDocumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewDocumentOperationCompleted);
            }
            this.InvokeAsync("AddNewDocument", new object[] {
                        sessionId,
                        document,
                        pages,
                        processDocument,
                        prevDocId}, this.AddNewDocumentOperationCompleted, userState);
        }
        
        private void OnAddNewDocumentOperationCompleted(object arg) {
            if ((this.AddNewDocumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewDocumentCompleted(this, new AddNewDocumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#UpdateTicket", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool UpdateTicket(int sessionId, int ticketId, out TicketInfo ticketInfo) {
            object[] results = this.Invoke("UpdateTicket", new object[] {
                        sessionId,
                        ticketId});
            ticketInfo = ((TicketInfo)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateTicket(int sessionId, int ticketId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateTicket", new object[] {
                        sessionId,
                        ticketId}, callback, asyncState);
        }
        
        public bool EndUpdateTicket(System.IAsyncResult asyncResult, out TicketInfo ticketInfo) {
            object[] results = this.EndInvoke(asyncResult);
            ticketInfo = ((TicketInfo)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void UpdateTicketAsync(int sessionId, int ticketId) {
            this.UpdateTicketAsync(sessionId, ticketId, null);
        }
        
        public void UpdateTicketAsync(int sessionId, int ticketId, object userState) {
            if ((this.UpdateTicketOperationCompleted == null)) {
                this.UpdateTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateTicketOperationCompleted);
            }
            this.InvokeAsync("UpdateTicket", new object[] {
                        sessionId,
                        ticketId}, this.UpdateTicketOperationCompleted, userState);
        }
        
        private void OnUpdateTicketOperationCompleted(object arg) {
            if ((this.UpdateTicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateTicketCompleted(this, new UpdateTicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#ReleaseTicket", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReleaseTicket(int sessionId, int ticketId) {
            this.Invoke("ReleaseTicket", new object[] {
                        sessionId,
                        ticketId});
        }
        
        public System.IAsyncResult BeginReleaseTicket(int sessionId, int ticketId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReleaseTicket", new object[] {
                        sessionId,
                        ticketId}, callback, asyncState);
        }
        
        public void EndReleaseTicket(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ReleaseTicketAsync(int sessionId, int ticketId) {
            this.ReleaseTicketAsync(sessionId, ticketId, null);
        }
        
        public void ReleaseTicketAsync(int sessionId, int ticketId, object userState) {
            if ((this.ReleaseTicketOperationCompleted == null)) {
                this.ReleaseTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReleaseTicketOperationCompleted);
            }
            this.InvokeAsync("ReleaseTicket", new object[] {
                        sessionId,
                        ticketId}, this.ReleaseTicketOperationCompleted, userState);
        }
        
        private void OnReleaseTicketOperationCompleted(object arg) {
            if ((this.ReleaseTicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReleaseTicketCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetSettingValue", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("settingValue")]
        public string GetSettingValue(int userId, int projectId, int batchTypeId, string settingName) {
            object[] results = this.Invoke("GetSettingValue", new object[] {
                        userId,
                        projectId,
                        batchTypeId,
                        settingName});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSettingValue(int userId, int projectId, int batchTypeId, string settingName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSettingValue", new object[] {
                        userId,
                        projectId,
                        batchTypeId,
                        settingName}, callback, asyncState);
        }
        
        public string EndGetSettingValue(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName) {
            this.GetSettingValueAsync(userId, projectId, batchTypeId, settingName, null);
        }
        
        public void GetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName, object userState) {
            if ((this.GetSettingValueOperationCompleted == null)) {
                this.GetSettingValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingValueOperationCompleted);
            }
            this.InvokeAsync("GetSettingValue", new object[] {
                        userId,
                        projectId,
                        batchTypeId,
                        settingName}, this.GetSettingValueOperationCompleted, userState);
        }
        
        private void OnGetSettingValueOperationCompleted(object arg) {
            if ((this.GetSettingValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSettingValueCompleted(this, new GetSettingValueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SetSettingValue", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetSettingValue(int userId, int projectId, int batchTypeId, string settingName, string settingValue) {
            this.Invoke("SetSettingValue", new object[] {
                        userId,
                        projectId,
                        batchTypeId,
                        settingName,
                        settingValue});
        }
        
        public System.IAsyncResult BeginSetSettingValue(int userId, int projectId, int batchTypeId, string settingName, string settingValue, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetSettingValue", new object[] {
                        userId,
                        projectId,
                        batchTypeId,
                        settingName,
                        settingValue}, callback, asyncState);
        }
        
        public void EndSetSettingValue(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName, string settingValue) {
            this.SetSettingValueAsync(userId, projectId, batchTypeId, settingName, settingValue, null);
        }
        
        public void SetSettingValueAsync(int userId, int projectId, int batchTypeId, string settingName, string settingValue, object userState) {
            if ((this.SetSettingValueOperationCompleted == null)) {
                this.SetSettingValueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetSettingValueOperationCompleted);
            }
            this.InvokeAsync("SetSettingValue", new object[] {
                        userId,
                        projectId,
                        batchTypeId,
                        settingName,
                        settingValue}, this.SetSettingValueOperationCompleted, userState);
        }
        
        private void OnSetSettingValueOperationCompleted(object arg) {
            if ((this.SetSettingValueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetSettingValueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#FindUser", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userId")]
        public int FindUser(string userLogin) {
            object[] results = this.Invoke("FindUser", new object[] {
                        userLogin});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginFindUser(string userLogin, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindUser", new object[] {
                        userLogin}, callback, asyncState);
        }
        
        public int EndFindUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void FindUserAsync(string userLogin) {
            this.FindUserAsync(userLogin, null);
        }
        
        public void FindUserAsync(string userLogin, object userState) {
            if ((this.FindUserOperationCompleted == null)) {
                this.FindUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindUserOperationCompleted);
            }
            this.InvokeAsync("FindUser", new object[] {
                        userLogin}, this.FindUserOperationCompleted, userState);
        }
        
        private void OnFindUserOperationCompleted(object arg) {
            if ((this.FindUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindUserCompleted(this, new FindUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#AddUserIfNotExist", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("userId")]
        public int AddUserIfNotExist() {
            object[] results = this.Invoke("AddUserIfNotExist", new object[0]);
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginAddUserIfNotExist(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddUserIfNotExist", new object[0], callback, asyncState);
        }
        
        public int EndAddUserIfNotExist(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void AddUserIfNotExistAsync() {
            this.AddUserIfNotExistAsync(null);
        }
        
        public void AddUserIfNotExistAsync(object userState) {
            if ((this.AddUserIfNotExistOperationCompleted == null)) {
                this.AddUserIfNotExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddUserIfNotExistOperationCompleted);
            }
            this.InvokeAsync("AddUserIfNotExist", new object[0], this.AddUserIfNotExistOperationCompleted, userState);
        }
        
        private void OnAddUserIfNotExistOperationCompleted(object arg) {
            if ((this.AddUserIfNotExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddUserIfNotExistCompleted(this, new AddUserIfNotExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetUser", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("result")]
        public bool GetUser(int userId, out User user) {
            object[] results = this.Invoke("GetUser", new object[] {
                        userId});
            user = ((User)(results[1]));
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUser(int userId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUser", new object[] {
                        userId}, callback, asyncState);
        }
        
        public bool EndGetUser(System.IAsyncResult asyncResult, out User user) {
            object[] results = this.EndInvoke(asyncResult);
            user = ((User)(results[1]));
            return ((bool)(results[0]));
        }
        
        public void GetUserAsync(int userId) {
            this.GetUserAsync(userId, null);
        }
        
        public void GetUserAsync(int userId, object userState) {
            if ((this.GetUserOperationCompleted == null)) {
                this.GetUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserOperationCompleted);
            }
            this.InvokeAsync("GetUser", new object[] {
                        userId}, this.GetUserOperationCompleted, userState);
        }
        
        private void OnGetUserOperationCompleted(object arg) {
            if ((this.GetUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserCompleted(this, new GetUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAvailableUsers", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("users", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public User[] GetAvailableUsers(int projectId, int batchTypeId, int stageId) {
            object[] results = this.Invoke("GetAvailableUsers", new object[] {
                        projectId,
                        batchTypeId,
                        stageId});
            return ((User[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAvailableUsers(int projectId, int batchTypeId, int stageId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailableUsers", new object[] {
                        projectId,
                        batchTypeId,
                        stageId}, callback, asyncState);
        }
        
        public User[] EndGetAvailableUsers(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((User[])(results[0]));
        }
        
        public void GetAvailableUsersAsync(int projectId, int batchTypeId, int stageId) {
            this.GetAvailableUsersAsync(projectId, batchTypeId, stageId, null);
        }
        
        public void GetAvailableUsersAsync(int projectId, int batchTypeId, int stageId, object userState) {
            if ((this.GetAvailableUsersOperationCompleted == null)) {
                this.GetAvailableUsersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableUsersOperationCompleted);
            }
            this.InvokeAsync("GetAvailableUsers", new object[] {
                        projectId,
                        batchTypeId,
                        stageId}, this.GetAvailableUsersOperationCompleted, userState);
        }
        
        private void OnGetAvailableUsersOperationCompleted(object arg) {
            if ((this.GetAvailableUsersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableUsersCompleted(this, new GetAvailableUsersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#CreateRequest", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("requestId")]
        public int CreateRequest(ServerRequest request) {
            object[] results = this.Invoke("CreateRequest", new object[] {
                        request});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateRequest(ServerRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateRequest", new object[] {
                        request}, callback, asyncState);
        }
        
        public int EndCreateRequest(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void CreateRequestAsync(ServerRequest request) {
            this.CreateRequestAsync(request, null);
        }
        
        public void CreateRequestAsync(ServerRequest request, object userState) {
            if ((this.CreateRequestOperationCompleted == null)) {
                this.CreateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateRequestOperationCompleted);
            }
            this.InvokeAsync("CreateRequest", new object[] {
                        request}, this.CreateRequestOperationCompleted, userState);
        }
        
        private void OnCreateRequestOperationCompleted(object arg) {
            if ((this.CreateRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateRequestCompleted(this, new CreateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#DeleteRequest", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteRequest(int requestId, int sessionId) {
            this.Invoke("DeleteRequest", new object[] {
                        requestId,
                        sessionId});
        }
        
        public System.IAsyncResult BeginDeleteRequest(int requestId, int sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteRequest", new object[] {
                        requestId,
                        sessionId}, callback, asyncState);
        }
        
        public void EndDeleteRequest(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteRequestAsync(int requestId, int sessionId) {
            this.DeleteRequestAsync(requestId, sessionId, null);
        }
        
        public void DeleteRequestAsync(int requestId, int sessionId, object userState) {
            if ((this.DeleteRequestOperationCompleted == null)) {
                this.DeleteRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteRequestOperationCompleted);
            }
            this.InvokeAsync("DeleteRequest", new object[] {
                        requestId,
                        sessionId}, this.DeleteRequestOperationCompleted, userState);
        }
        
        private void OnDeleteRequestOperationCompleted(object arg) {
            if ((this.DeleteRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteRequestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetRequestStatus", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("status")]
        public int GetRequestStatus(int requestId) {
            object[] results = this.Invoke("GetRequestStatus", new object[] {
                        requestId});
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginGetRequestStatus(int requestId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRequestStatus", new object[] {
                        requestId}, callback, asyncState);
        }
        
        public int EndGetRequestStatus(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void GetRequestStatusAsync(int requestId) {
            this.GetRequestStatusAsync(requestId, null);
        }
        
        public void GetRequestStatusAsync(int requestId, object userState) {
            if ((this.GetRequestStatusOperationCompleted == null)) {
                this.GetRequestStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRequestStatusOperationCompleted);
            }
            this.InvokeAsync("GetRequestStatus", new object[] {
                        requestId}, this.GetRequestStatusOperationCompleted, userState);
        }
        
        private void OnGetRequestStatusOperationCompleted(object arg) {
            if ((this.GetRequestStatusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRequestStatusCompleted(this, new GetRequestStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetAvailableQueues", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("queues", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Queue[] GetAvailableQueues(int sessionId, int projectId) {
            object[] results = this.Invoke("GetAvailableQueues", new object[] {
                        sessionId,
                        projectId});
            return ((Queue[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetAvailableQueues(int sessionId, int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetAvailableQueues", new object[] {
                        sessionId,
                        projectId}, callback, asyncState);
        }
        
        public Queue[] EndGetAvailableQueues(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Queue[])(results[0]));
        }
        
        public void GetAvailableQueuesAsync(int sessionId, int projectId) {
            this.GetAvailableQueuesAsync(sessionId, projectId, null);
        }
        
        public void GetAvailableQueuesAsync(int sessionId, int projectId, object userState) {
            if ((this.GetAvailableQueuesOperationCompleted == null)) {
                this.GetAvailableQueuesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAvailableQueuesOperationCompleted);
            }
            this.InvokeAsync("GetAvailableQueues", new object[] {
                        sessionId,
                        projectId}, this.GetAvailableQueuesOperationCompleted, userState);
        }
        
        private void OnGetAvailableQueuesOperationCompleted(object arg) {
            if ((this.GetAvailableQueuesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAvailableQueuesCompleted(this, new GetAvailableQueuesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetRoles", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("roles", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Role[] GetRoles(int projectId) {
            object[] results = this.Invoke("GetRoles", new object[] {
                        projectId});
            return ((Role[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetRoles(int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetRoles", new object[] {
                        projectId}, callback, asyncState);
        }
        
        public Role[] EndGetRoles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Role[])(results[0]));
        }
        
        public void GetRolesAsync(int projectId) {
            this.GetRolesAsync(projectId, null);
        }
        
        public void GetRolesAsync(int projectId, object userState) {
            if ((this.GetRolesOperationCompleted == null)) {
                this.GetRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRolesOperationCompleted);
            }
            this.InvokeAsync("GetRoles", new object[] {
                        projectId}, this.GetRolesOperationCompleted, userState);
        }
        
        private void OnGetRolesOperationCompleted(object arg) {
            if ((this.GetRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRolesCompleted(this, new GetRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetUserRoles", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("roleTypes", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute("roleType", IsNullable=false)]
        public int[] GetUserRoles(int projectId) {
            object[] results = this.Invoke("GetUserRoles", new object[] {
                        projectId});
            return ((int[])(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserRoles(int projectId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserRoles", new object[] {
                        projectId}, callback, asyncState);
        }
        
        public int[] EndGetUserRoles(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int[])(results[0]));
        }
        
        public void GetUserRolesAsync(int projectId) {
            this.GetUserRolesAsync(projectId, null);
        }
        
        public void GetUserRolesAsync(int projectId, object userState) {
            if ((this.GetUserRolesOperationCompleted == null)) {
                this.GetUserRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserRolesOperationCompleted);
            }
            this.InvokeAsync("GetUserRoles", new object[] {
                        projectId}, this.GetUserRolesOperationCompleted, userState);
        }
        
        private void OnGetUserRolesOperationCompleted(object arg) {
            if ((this.GetUserRolesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserRolesCompleted(this, new GetUserRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#SetDocumentPriority", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetDocumentPriority(int sessionId, int batchId, int documentId, int priority) {
            this.Invoke("SetDocumentPriority", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        priority});
        }
        
        public System.IAsyncResult BeginSetDocumentPriority(int sessionId, int batchId, int documentId, int priority, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetDocumentPriority", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        priority}, callback, asyncState);
        }
        
        public void EndSetDocumentPriority(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetDocumentPriorityAsync(int sessionId, int batchId, int documentId, int priority) {
            this.SetDocumentPriorityAsync(sessionId, batchId, documentId, priority, null);
        }
        
        public void SetDocumentPriorityAsync(int sessionId, int batchId, int documentId, int priority, object userState) {
            if ((this.SetDocumentPriorityOperationCompleted == null)) {
                this.SetDocumentPriorityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetDocumentPriorityOperationCompleted);
            }
            this.InvokeAsync("SetDocumentPriority", new object[] {
                        sessionId,
                        batchId,
                        documentId,
                        priority}, this.SetDocumentPriorityOperationCompleted, userState);
        }
        
        private void OnSetDocumentPriorityOperationCompleted(object arg) {
            if ((this.SetDocumentPriorityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetDocumentPriorityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("#GetCurrentUserIdentity", RequestNamespace="urn:http://www.torlatix.com/WelleLia", ResponseNamespace="urn:http://www.torlatix.com/WelleLia", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("identity")]
        public UserIdentity GetCurrentUserIdentity() {
            object[] results = this.Invoke("GetCurrentUserIdentity", new object[0]);
            return ((UserIdentity)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCurrentUserIdentity(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCurrentUserIdentity", new object[0], callback, asyncState);
        }
        
        public UserIdentity EndGetCurrentUserIdentity(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserIdentity)(results[0]));
        }
        
        public void GetCurrentUserIdentityAsync() {
            this.GetCurrentUserIdentityAsync(null);
        }
        
        public void GetCurrentUserIdentityAsync(object userState) {
            if ((this.GetCurrentUserIdentityOperationCompleted == null)) {
                this.GetCurrentUserIdentityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCurrentUserIdentityOperationCompleted);
            }
            this.InvokeAsync("GetCurrentUserIdentity", new object[0], this.GetCurrentUserIdentityOperationCompleted, userState);
        }
        
        private void OnGetCurrentUserIdentityOperationCompleted(object arg) {
            if ((this.GetCurrentUserIdentityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCurrentUserIdentityCompleted(this, new GetCurrentUserIdentityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
