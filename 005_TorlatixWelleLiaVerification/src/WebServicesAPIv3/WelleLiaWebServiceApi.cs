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
    }
}

#pragma warning restore 1591
