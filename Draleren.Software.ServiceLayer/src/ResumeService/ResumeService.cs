#pragma warning disable 1591

namespace Draleren.Software.ServiceLayer.ResumeService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ResumeServiceSoap", Namespace="http://resume-service.example/")]
    public class ResumeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthenticatedHeader authenticatedHeaderValueField;
        
        private System.Threading.SendOrPostCallback GetHrResumeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOneDowResumeInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDownloadResumeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetBaseInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContactInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEducationInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTrainingInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLanguageInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWorkExpInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetFulfilInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetProjectInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHopeJobInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSkillInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPhotoInfoListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMyUserIDLListStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemFlagOperationCompleted;

        private System.Threading.SendOrPostCallback NewsGetSearchResumeIDOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ResumeService() {
            this.Url = global::Draleren.Software.ServiceLayer.Properties.Settings.Default.Draleren_Software_ServiceLayer_ResumeService_ResumeService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public AuthenticatedHeader AuthenticatedHeaderValue {
            get {
                return this.authenticatedHeaderValueField;
            }
            set {
                this.authenticatedHeaderValueField = value;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetHrResumeInfoCompletedEventHandler GetHrResumeInfoCompleted;
        
        /// <remarks/>
        public event GetOneDowResumeInfoCompletedEventHandler GetOneDowResumeInfoCompleted;
        
        /// <remarks/>
        public event GetDownloadResumeCompletedEventHandler GetDownloadResumeCompleted;

        /// <remarks/>
        public event GetBaseInfoListCompletedEventHandler GetBaseInfoListCompleted;
        
        /// <remarks/>
        public event GetContactInfoListCompletedEventHandler GetContactInfoListCompleted;
        
        /// <remarks/>
        public event GetEducationInfoListCompletedEventHandler GetEducationInfoListCompleted;
        
        /// <remarks/>
        public event GetTrainingInfoListCompletedEventHandler GetTrainingInfoListCompleted;
        
        /// <remarks/>
        public event GetLanguageInfoListCompletedEventHandler GetLanguageInfoListCompleted;
        
        /// <remarks/>
        public event GetWorkExpInfoListCompletedEventHandler GetWorkExpInfoListCompleted;
        
        /// <remarks/>
        public event GetFulfilInfoListCompletedEventHandler GetFulfilInfoListCompleted;
        
        /// <remarks/>
        public event GetProjectInfoListCompletedEventHandler GetProjectInfoListCompleted;
        
        /// <remarks/>
        public event GetHopeJobInfoListCompletedEventHandler GetHopeJobInfoListCompleted;
        
        /// <remarks/>
        public event GetSkillInfoListCompletedEventHandler GetSkillInfoListCompleted;
        
        /// <remarks/>
        public event GetPhotoInfoListCompletedEventHandler GetPhotoInfoListCompleted;
        
        /// <remarks/>
        public event GetMyUserIDLListStringCompletedEventHandler GetMyUserIDLListStringCompleted;
        
        /// <remarks/>
        public event GetMemFlagCompletedEventHandler GetMemFlagCompleted;

        /// <remarks/>
        public event NewsGetSearchResumeIDCompletedEventHandler NewsGetSearchResumeIDCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetHrResumeInfo", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HrResumeInfo GetHrResumeInfo(int MyuserID, int DateID) {
            object[] results = this.Invoke("GetHrResumeInfo", new object[] {
                        MyuserID,
                        DateID});
            return ((HrResumeInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetHrResumeInfoAsync(int MyuserID, int DateID) {
            this.GetHrResumeInfoAsync(MyuserID, DateID, null);
        }
        
        /// <remarks/>
        public void GetHrResumeInfoAsync(int MyuserID, int DateID, object userState) {
            if ((this.GetHrResumeInfoOperationCompleted == null)) {
                this.GetHrResumeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHrResumeInfoOperationCompleted);
            }
            this.InvokeAsync("GetHrResumeInfo", new object[] {
                        MyuserID,
                        DateID}, this.GetHrResumeInfoOperationCompleted, userState);
        }
        
        private void OnGetHrResumeInfoOperationCompleted(object arg) {
            if ((this.GetHrResumeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHrResumeInfoCompleted(this, new GetHrResumeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetOneDowResumeInfo", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HrResumeInfo GetOneDowResumeInfo(int MyUserID) {
            object[] results = this.Invoke("GetOneDowResumeInfo", new object[] {
                        MyUserID});
            return ((HrResumeInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetOneDowResumeInfoAsync(int MyUserID) {
            this.GetOneDowResumeInfoAsync(MyUserID, null);
        }
        
        /// <remarks/>
        public void GetOneDowResumeInfoAsync(int MyUserID, object userState) {
            if ((this.GetOneDowResumeInfoOperationCompleted == null)) {
                this.GetOneDowResumeInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetOneDowResumeInfoOperationCompleted);
            }
            this.InvokeAsync("GetOneDowResumeInfo", new object[] {
                        MyUserID}, this.GetOneDowResumeInfoOperationCompleted, userState);
        }
        
        private void OnGetOneDowResumeInfoOperationCompleted(object arg) {
            if ((this.GetOneDowResumeInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetOneDowResumeInfoCompleted(this, new GetOneDowResumeInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetDownloadResume", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetDownloadResume(int MyUserID) {
            object[] results = this.Invoke("GetDownloadResume", new object[] {
                        MyUserID});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void GetDownloadResumeAsync(int MyUserID) {
            this.GetDownloadResumeAsync(MyUserID, null);
        }
        
        /// <remarks/>
        public void GetDownloadResumeAsync(int MyUserID, object userState) {
            if ((this.GetDownloadResumeOperationCompleted == null)) {
                this.GetDownloadResumeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDownloadResumeOperationCompleted);
            }
            this.InvokeAsync("GetDownloadResume", new object[] {
                        MyUserID}, this.GetDownloadResumeOperationCompleted, userState);
        }
        
        private void OnGetDownloadResumeOperationCompleted(object arg) {
            if ((this.GetDownloadResumeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDownloadResumeCompleted(this, new GetDownloadResumeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetBaseInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BaseInfo GetBaseInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetBaseInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((BaseInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetBaseInfoListAsync(int myUserId, int DateID) {
            this.GetBaseInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetBaseInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetBaseInfoListOperationCompleted == null)) {
                this.GetBaseInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetBaseInfoListOperationCompleted);
            }
            this.InvokeAsync("GetBaseInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetBaseInfoListOperationCompleted, userState);
        }
        
        private void OnGetBaseInfoListOperationCompleted(object arg) {
            if ((this.GetBaseInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetBaseInfoListCompleted(this, new GetBaseInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetContactInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ContactInfo GetContactInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetContactInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((ContactInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetContactInfoListAsync(int myUserId, int DateID) {
            this.GetContactInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetContactInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetContactInfoListOperationCompleted == null)) {
                this.GetContactInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContactInfoListOperationCompleted);
            }
            this.InvokeAsync("GetContactInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetContactInfoListOperationCompleted, userState);
        }
        
        private void OnGetContactInfoListOperationCompleted(object arg) {
            if ((this.GetContactInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContactInfoListCompleted(this, new GetContactInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetEducationInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EducationInfo[] GetEducationInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetEducationInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((EducationInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetEducationInfoListAsync(int myUserId, int DateID) {
            this.GetEducationInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetEducationInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetEducationInfoListOperationCompleted == null)) {
                this.GetEducationInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEducationInfoListOperationCompleted);
            }
            this.InvokeAsync("GetEducationInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetEducationInfoListOperationCompleted, userState);
        }
        
        private void OnGetEducationInfoListOperationCompleted(object arg) {
            if ((this.GetEducationInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEducationInfoListCompleted(this, new GetEducationInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetTrainingInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public TrainingInfo[] GetTrainingInfoList(int myUserID, int DateID) {
            object[] results = this.Invoke("GetTrainingInfoList", new object[] {
                        myUserID,
                        DateID});
            return ((TrainingInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetTrainingInfoListAsync(int myUserID, int DateID) {
            this.GetTrainingInfoListAsync(myUserID, DateID, null);
        }
        
        /// <remarks/>
        public void GetTrainingInfoListAsync(int myUserID, int DateID, object userState) {
            if ((this.GetTrainingInfoListOperationCompleted == null)) {
                this.GetTrainingInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTrainingInfoListOperationCompleted);
            }
            this.InvokeAsync("GetTrainingInfoList", new object[] {
                        myUserID,
                        DateID}, this.GetTrainingInfoListOperationCompleted, userState);
        }
        
        private void OnGetTrainingInfoListOperationCompleted(object arg) {
            if ((this.GetTrainingInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTrainingInfoListCompleted(this, new GetTrainingInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetLanguageInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public LanguageInfo[] GetLanguageInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetLanguageInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((LanguageInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetLanguageInfoListAsync(int myUserId, int DateID) {
            this.GetLanguageInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetLanguageInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetLanguageInfoListOperationCompleted == null)) {
                this.GetLanguageInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLanguageInfoListOperationCompleted);
            }
            this.InvokeAsync("GetLanguageInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetLanguageInfoListOperationCompleted, userState);
        }
        
        private void OnGetLanguageInfoListOperationCompleted(object arg) {
            if ((this.GetLanguageInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLanguageInfoListCompleted(this, new GetLanguageInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetWorkExpInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WorkExpInfo[] GetWorkExpInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetWorkExpInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((WorkExpInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetWorkExpInfoListAsync(int myUserId, int DateID) {
            this.GetWorkExpInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetWorkExpInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetWorkExpInfoListOperationCompleted == null)) {
                this.GetWorkExpInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWorkExpInfoListOperationCompleted);
            }
            this.InvokeAsync("GetWorkExpInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetWorkExpInfoListOperationCompleted, userState);
        }
        
        private void OnGetWorkExpInfoListOperationCompleted(object arg) {
            if ((this.GetWorkExpInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWorkExpInfoListCompleted(this, new GetWorkExpInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetFulfilInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public FulfilInfo[] GetFulfilInfoList(int myUserID, int DateID) {
            object[] results = this.Invoke("GetFulfilInfoList", new object[] {
                        myUserID,
                        DateID});
            return ((FulfilInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetFulfilInfoListAsync(int myUserID, int DateID) {
            this.GetFulfilInfoListAsync(myUserID, DateID, null);
        }
        
        /// <remarks/>
        public void GetFulfilInfoListAsync(int myUserID, int DateID, object userState) {
            if ((this.GetFulfilInfoListOperationCompleted == null)) {
                this.GetFulfilInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetFulfilInfoListOperationCompleted);
            }
            this.InvokeAsync("GetFulfilInfoList", new object[] {
                        myUserID,
                        DateID}, this.GetFulfilInfoListOperationCompleted, userState);
        }
        
        private void OnGetFulfilInfoListOperationCompleted(object arg) {
            if ((this.GetFulfilInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetFulfilInfoListCompleted(this, new GetFulfilInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetProjectInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProjectInfo[] GetProjectInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetProjectInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((ProjectInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetProjectInfoListAsync(int myUserId, int DateID) {
            this.GetProjectInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetProjectInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetProjectInfoListOperationCompleted == null)) {
                this.GetProjectInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProjectInfoListOperationCompleted);
            }
            this.InvokeAsync("GetProjectInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetProjectInfoListOperationCompleted, userState);
        }
        
        private void OnGetProjectInfoListOperationCompleted(object arg) {
            if ((this.GetProjectInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetProjectInfoListCompleted(this, new GetProjectInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetHopeJobInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HopeJobInfo GetHopeJobInfoList(int myUserID, int DateID) {
            object[] results = this.Invoke("GetHopeJobInfoList", new object[] {
                        myUserID,
                        DateID});
            return ((HopeJobInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetHopeJobInfoListAsync(int myUserID, int DateID) {
            this.GetHopeJobInfoListAsync(myUserID, DateID, null);
        }
        
        /// <remarks/>
        public void GetHopeJobInfoListAsync(int myUserID, int DateID, object userState) {
            if ((this.GetHopeJobInfoListOperationCompleted == null)) {
                this.GetHopeJobInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHopeJobInfoListOperationCompleted);
            }
            this.InvokeAsync("GetHopeJobInfoList", new object[] {
                        myUserID,
                        DateID}, this.GetHopeJobInfoListOperationCompleted, userState);
        }
        
        private void OnGetHopeJobInfoListOperationCompleted(object arg) {
            if ((this.GetHopeJobInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetHopeJobInfoListCompleted(this, new GetHopeJobInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetSkillInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SkillInfo GetSkillInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetSkillInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((SkillInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetSkillInfoListAsync(int myUserId, int DateID) {
            this.GetSkillInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetSkillInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetSkillInfoListOperationCompleted == null)) {
                this.GetSkillInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSkillInfoListOperationCompleted);
            }
            this.InvokeAsync("GetSkillInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetSkillInfoListOperationCompleted, userState);
        }
        
        private void OnGetSkillInfoListOperationCompleted(object arg) {
            if ((this.GetSkillInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSkillInfoListCompleted(this, new GetSkillInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetPhotoInfoList", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public PhotoInfo GetPhotoInfoList(int myUserId, int DateID) {
            object[] results = this.Invoke("GetPhotoInfoList", new object[] {
                        myUserId,
                        DateID});
            return ((PhotoInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetPhotoInfoListAsync(int myUserId, int DateID) {
            this.GetPhotoInfoListAsync(myUserId, DateID, null);
        }
        
        /// <remarks/>
        public void GetPhotoInfoListAsync(int myUserId, int DateID, object userState) {
            if ((this.GetPhotoInfoListOperationCompleted == null)) {
                this.GetPhotoInfoListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPhotoInfoListOperationCompleted);
            }
            this.InvokeAsync("GetPhotoInfoList", new object[] {
                        myUserId,
                        DateID}, this.GetPhotoInfoListOperationCompleted, userState);
        }
        
        private void OnGetPhotoInfoListOperationCompleted(object arg) {
            if ((this.GetPhotoInfoListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPhotoInfoListCompleted(this, new GetPhotoInfoListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetMyUserIDLListString", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HrResumeInfo[] GetMyUserIDLListString(System.DateTime BeginTime, System.DateTime EndTime, int ResumeType) {
            object[] results = this.Invoke("GetMyUserIDLListString", new object[] {
                        BeginTime,
                        EndTime,
                        ResumeType});
            return ((HrResumeInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void GetMyUserIDLListStringAsync(System.DateTime BeginTime, System.DateTime EndTime, int ResumeType) {
            this.GetMyUserIDLListStringAsync(BeginTime, EndTime, ResumeType, null);
        }
        
        /// <remarks/>
        public void GetMyUserIDLListStringAsync(System.DateTime BeginTime, System.DateTime EndTime, int ResumeType, object userState) {
            if ((this.GetMyUserIDLListStringOperationCompleted == null)) {
                this.GetMyUserIDLListStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMyUserIDLListStringOperationCompleted);
            }
            this.InvokeAsync("GetMyUserIDLListString", new object[] {
                        BeginTime,
                        EndTime,
                        ResumeType}, this.GetMyUserIDLListStringOperationCompleted, userState);
        }
        
        private void OnGetMyUserIDLListStringOperationCompleted(object arg) {
            if ((this.GetMyUserIDLListStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMyUserIDLListStringCompleted(this, new GetMyUserIDLListStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/GetMemFlag", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HrResumeInfo GetMemFlag(int myUserID, int ResumeType) {
            object[] results = this.Invoke("GetMemFlag", new object[] {
                        myUserID,
                        ResumeType});
            return ((HrResumeInfo)(results[0]));
        }
        
        /// <remarks/>
        public void GetMemFlagAsync(int myUserID, int ResumeType) {
            this.GetMemFlagAsync(myUserID, ResumeType, null);
        }
        
        /// <remarks/>
        public void GetMemFlagAsync(int myUserID, int ResumeType, object userState) {
            if ((this.GetMemFlagOperationCompleted == null)) {
                this.GetMemFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemFlagOperationCompleted);
            }
            this.InvokeAsync("GetMemFlag", new object[] {
                        myUserID,
                        ResumeType}, this.GetMemFlagOperationCompleted, userState);
        }
        
        private void OnGetMemFlagOperationCompleted(object arg) {
            if ((this.GetMemFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemFlagCompleted(this, new GetMemFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://resume-service.example/NewsGetSearchResumeID", RequestNamespace="http://resume-service.example/", ResponseNamespace="http://resume-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewsGetSearchResumeID(string hopeArea, string hopeWork, string sx, string age1, string age2, string degree1, string degree2, string workYear1, string workYear2, string updateDate, string keyword, string marital, string locationP, string locationC, string locationT, string order, out int totalRecords) {
            object[] results = this.Invoke("NewsGetSearchResumeID", new object[] {
                        hopeArea,
                        hopeWork,
                        sx,
                        age1,
                        age2,
                        degree1,
                        degree2,
                        workYear1,
                        workYear2,
                        updateDate,
                        keyword,
                        marital,
                        locationP,
                        locationC,
                        locationT,
                        order});
            totalRecords = ((int)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void NewsGetSearchResumeIDAsync(string hopeArea, string hopeWork, string sx, string age1, string age2, string degree1, string degree2, string workYear1, string workYear2, string updateDate, string keyword, string marital, string locationP, string locationC, string locationT, string order) {
            this.NewsGetSearchResumeIDAsync(hopeArea, hopeWork, sx, age1, age2, degree1, degree2, workYear1, workYear2, updateDate, keyword, marital, locationP, locationC, locationT, order, null);
        }
        
        /// <remarks/>
        public void NewsGetSearchResumeIDAsync(string hopeArea, string hopeWork, string sx, string age1, string age2, string degree1, string degree2, string workYear1, string workYear2, string updateDate, string keyword, string marital, string locationP, string locationC, string locationT, string order, object userState) {
            if ((this.NewsGetSearchResumeIDOperationCompleted == null)) {
                this.NewsGetSearchResumeIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNewsGetSearchResumeIDOperationCompleted);
            }
            this.InvokeAsync("NewsGetSearchResumeID", new object[] {
                        hopeArea,
                        hopeWork,
                        sx,
                        age1,
                        age2,
                        degree1,
                        degree2,
                        workYear1,
                        workYear2,
                        updateDate,
                        keyword,
                        marital,
                        locationP,
                        locationC,
                        locationT,
                        order}, this.NewsGetSearchResumeIDOperationCompleted, userState);
        }
        
        private void OnNewsGetSearchResumeIDOperationCompleted(object arg) {
            if ((this.NewsGetSearchResumeIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NewsGetSearchResumeIDCompleted(this, new NewsGetSearchResumeIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
