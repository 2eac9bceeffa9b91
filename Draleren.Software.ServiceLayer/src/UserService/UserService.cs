namespace Draleren.Software.ServiceLayer.UserService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserServiceSoap", Namespace="http://userservice.example/")]
    public class UserService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private AuthenticatedHeader authenticatedHeaderValueField;
        
        private System.Threading.SendOrPostCallback UserRegistrOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateContactInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCompanyInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAccountUserNameInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAccountPassWordInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsEmailFlagOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddDepartmentOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteDepartmenInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AndroidUserLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback UserLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback roleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemGEVipInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMemIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCompanyRegisterListOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public UserService() {
            this.Url = global::Draleren.Software.ServiceLayer.Properties.Settings.Default.Draleren_Software_ServiceLayer_UserService_UserService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public AuthenticatedHeader AuthenticatedHeaderValue {
            get {
                return this.authenticatedHeaderValueField;
            }
            set {
                this.authenticatedHeaderValueField = value;
            }
        }
        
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
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event UserRegistrCompletedEventHandler UserRegistrCompleted;
        
        public event UpdateContactInfoCompletedEventHandler UpdateContactInfoCompleted;
        
        public event UpdateCompanyInfoCompletedEventHandler UpdateCompanyInfoCompleted;
        
        public event UpdateAccountUserNameInfoCompletedEventHandler UpdateAccountUserNameInfoCompleted;
        
        public event UpdateAccountPassWordInfoCompletedEventHandler UpdateAccountPassWordInfoCompleted;
        
        public event IsEmailFlagCompletedEventHandler IsEmailFlagCompleted;
        
        public event AddDepartmentCompletedEventHandler AddDepartmentCompleted;
        
        public event DeleteDepartmenInfoCompletedEventHandler DeleteDepartmenInfoCompleted;
        
        public event AndroidUserLoginCompletedEventHandler AndroidUserLoginCompleted;
        
        public event UserLoginCompletedEventHandler UserLoginCompleted;
        
        public event GetMemAccountInfoCompletedEventHandler GetMemAccountInfoCompleted;
        
        public event roleInfoCompletedEventHandler roleInfoCompleted;
        
        public event GetMemGEVipInfoCompletedEventHandler GetMemGEVipInfoCompleted;
        
        public event GetMemIDCompletedEventHandler GetMemIDCompleted;
        
        public event GetUserListCompletedEventHandler GetUserListCompleted;
        
        public event GetCompanyRegisterListCompletedEventHandler GetCompanyRegisterListCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/UserRegistr", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UserRegistr(string userName, string password, string memName, string licenceNumber, short registerFund, short employeeNumber, short calling, short properity, string companyIntroduction, int addressP, int addressC, int addressT, string address, string zipCode, string contactPerson, string contactDepartment, bool emailShowFlag, bool faxShowFlag, string email, bool telShowFlag, string contacttelZ, string contactTel, string contacttelE, string contactfaxZ, string contactFax, string contactfaxE, string homePage, string foundDate, int registerBy, string qq, bool qqFlag, string phone, bool phoneFlag) {
            object[] results = this.Invoke("UserRegistr", new object[] {
                        userName,
                        password,
                        memName,
                        licenceNumber,
                        registerFund,
                        employeeNumber,
                        calling,
                        properity,
                        companyIntroduction,
                        addressP,
                        addressC,
                        addressT,
                        address,
                        zipCode,
                        contactPerson,
                        contactDepartment,
                        emailShowFlag,
                        faxShowFlag,
                        email,
                        telShowFlag,
                        contacttelZ,
                        contactTel,
                        contacttelE,
                        contactfaxZ,
                        contactFax,
                        contactfaxE,
                        homePage,
                        foundDate,
                        registerBy,
                        qq,
                        qqFlag,
                        phone,
                        phoneFlag});
            return ((int)(results[0]));
        }
        
        public void UserRegistrAsync(string userName, string password, string memName, string licenceNumber, short registerFund, short employeeNumber, short calling, short properity, string companyIntroduction, int addressP, int addressC, int addressT, string address, string zipCode, string contactPerson, string contactDepartment, bool emailShowFlag, bool faxShowFlag, string email, bool telShowFlag, string contacttelZ, string contactTel, string contacttelE, string contactfaxZ, string contactFax, string contactfaxE, string homePage, string foundDate, int registerBy, string qq, bool qqFlag, string phone, bool phoneFlag) {
            this.UserRegistrAsync(userName, password, memName, licenceNumber, registerFund, employeeNumber, calling, properity, companyIntroduction, addressP, addressC, addressT, address, zipCode, contactPerson, contactDepartment, emailShowFlag, faxShowFlag, email, telShowFlag, contacttelZ, contactTel, contacttelE, contactfaxZ, contactFax, contactfaxE, homePage, foundDate, registerBy, qq, qqFlag, phone, phoneFlag, null);
        }
        
        public void UserRegistrAsync(string userName, string password, string memName, string licenceNumber, short registerFund, short employeeNumber, short calling, short properity, string companyIntroduction, int addressP, int addressC, int addressT, string address, string zipCode, string contactPerson, string contactDepartment, bool emailShowFlag, bool faxShowFlag, string email, bool telShowFlag, string contacttelZ, string contactTel, string contacttelE, string contactfaxZ, string contactFax, string contactfaxE, string homePage, string foundDate, int registerBy, string qq, bool qqFlag, string phone, bool phoneFlag, object userState) {
            if ((this.UserRegistrOperationCompleted == null)) {
                this.UserRegistrOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserRegistrOperationCompleted);
            }
            this.InvokeAsync("UserRegistr", new object[] {
                        userName,
                        password,
                        memName,
                        licenceNumber,
                        registerFund,
                        employeeNumber,
                        calling,
                        properity,
                        companyIntroduction,
                        addressP,
                        addressC,
                        addressT,
                        address,
                        zipCode,
                        contactPerson,
                        contactDepartment,
                        emailShowFlag,
                        faxShowFlag,
                        email,
                        telShowFlag,
                        contacttelZ,
                        contactTel,
                        contacttelE,
                        contactfaxZ,
                        contactFax,
                        contactfaxE,
                        homePage,
                        foundDate,
                        registerBy,
                        qq,
                        qqFlag,
                        phone,
                        phoneFlag}, this.UserRegistrOperationCompleted, userState);
        }
        
        private void OnUserRegistrOperationCompleted(object arg) {
            if ((this.UserRegistrCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserRegistrCompleted(this, new UserRegistrCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/UpdateContactInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public int UpdateContactInfo(string contactPerson, string contactDepartment, string contacttelZ, string contactTel, string contacttelE, bool telShowFlag, string contactfaxZ, string contactFax, string contactfaxE, bool faxShowFlag, string email, bool emailShowFlag, string qq, bool qqFlag) {
            object[] results = this.Invoke("UpdateContactInfo", new object[] {
                        contactPerson,
                        contactDepartment,
                        contacttelZ,
                        contactTel,
                        contacttelE,
                        telShowFlag,
                        contactfaxZ,
                        contactFax,
                        contactfaxE,
                        faxShowFlag,
                        email,
                        emailShowFlag,
                        qq,
                        qqFlag});
            return ((int)(results[0]));
        }
        
        public void UpdateContactInfoAsync(string contactPerson, string contactDepartment, string contacttelZ, string contactTel, string contacttelE, bool telShowFlag, string contactfaxZ, string contactFax, string contactfaxE, bool faxShowFlag, string email, bool emailShowFlag, string qq, bool qqFlag) {
            this.UpdateContactInfoAsync(contactPerson, contactDepartment, contacttelZ, contactTel, contacttelE, telShowFlag, contactfaxZ, contactFax, contactfaxE, faxShowFlag, email, emailShowFlag, qq, qqFlag, null);
        }
        
        public void UpdateContactInfoAsync(string contactPerson, string contactDepartment, string contacttelZ, string contactTel, string contacttelE, bool telShowFlag, string contactfaxZ, string contactFax, string contactfaxE, bool faxShowFlag, string email, bool emailShowFlag, string qq, bool qqFlag, object userState) {
            if ((this.UpdateContactInfoOperationCompleted == null)) {
                this.UpdateContactInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateContactInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateContactInfo", new object[] {
                        contactPerson,
                        contactDepartment,
                        contacttelZ,
                        contactTel,
                        contacttelE,
                        telShowFlag,
                        contactfaxZ,
                        contactFax,
                        contactfaxE,
                        faxShowFlag,
                        email,
                        emailShowFlag,
                        qq,
                        qqFlag}, this.UpdateContactInfoOperationCompleted, userState);
        }
        
        private void OnUpdateContactInfoOperationCompleted(object arg) {
            if ((this.UpdateContactInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateContactInfoCompleted(this, new UpdateContactInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/UpdateCompanyInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateCompanyInfo(string licenceNumber, string foundDate, short registerFund, short employeeNumber, short calling, short properity, string companyIntroduction, string address, string zipCode, string homePage, int addressP, int addressC, int addressT, short mailCode, short logoshow) {
            object[] results = this.Invoke("UpdateCompanyInfo", new object[] {
                        licenceNumber,
                        foundDate,
                        registerFund,
                        employeeNumber,
                        calling,
                        properity,
                        companyIntroduction,
                        address,
                        zipCode,
                        homePage,
                        addressP,
                        addressC,
                        addressT,
                        mailCode,
                        logoshow});
            return ((int)(results[0]));
        }
        
        public void UpdateCompanyInfoAsync(string licenceNumber, string foundDate, short registerFund, short employeeNumber, short calling, short properity, string companyIntroduction, string address, string zipCode, string homePage, int addressP, int addressC, int addressT, short mailCode, short logoshow) {
            this.UpdateCompanyInfoAsync(licenceNumber, foundDate, registerFund, employeeNumber, calling, properity, companyIntroduction, address, zipCode, homePage, addressP, addressC, addressT, mailCode, logoshow, null);
        }
        
        public void UpdateCompanyInfoAsync(string licenceNumber, string foundDate, short registerFund, short employeeNumber, short calling, short properity, string companyIntroduction, string address, string zipCode, string homePage, int addressP, int addressC, int addressT, short mailCode, short logoshow, object userState) {
            if ((this.UpdateCompanyInfoOperationCompleted == null)) {
                this.UpdateCompanyInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCompanyInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateCompanyInfo", new object[] {
                        licenceNumber,
                        foundDate,
                        registerFund,
                        employeeNumber,
                        calling,
                        properity,
                        companyIntroduction,
                        address,
                        zipCode,
                        homePage,
                        addressP,
                        addressC,
                        addressT,
                        mailCode,
                        logoshow}, this.UpdateCompanyInfoOperationCompleted, userState);
        }
        
        private void OnUpdateCompanyInfoOperationCompleted(object arg) {
            if ((this.UpdateCompanyInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCompanyInfoCompleted(this, new UpdateCompanyInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/UpdateAccountUserNameInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public int UpdateAccountUserNameInfo(string UserName) {
            object[] results = this.Invoke("UpdateAccountUserNameInfo", new object[] {
                        UserName});
            return ((int)(results[0]));
        }
        
        public void UpdateAccountUserNameInfoAsync(string UserName) {
            this.UpdateAccountUserNameInfoAsync(UserName, null);
        }
        
        public void UpdateAccountUserNameInfoAsync(string UserName, object userState) {
            if ((this.UpdateAccountUserNameInfoOperationCompleted == null)) {
                this.UpdateAccountUserNameInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAccountUserNameInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateAccountUserNameInfo", new object[] {
                        UserName}, this.UpdateAccountUserNameInfoOperationCompleted, userState);
        }
        
        private void OnUpdateAccountUserNameInfoOperationCompleted(object arg) {
            if ((this.UpdateAccountUserNameInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAccountUserNameInfoCompleted(this, new UpdateAccountUserNameInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/UpdateAccountPassWordInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int UpdateAccountPassWordInfo(string userName, string passWord, string newpassWord) {
            object[] results = this.Invoke("UpdateAccountPassWordInfo", new object[] {
                        userName,
                        passWord,
                        newpassWord});
            return ((int)(results[0]));
        }
        
        public void UpdateAccountPassWordInfoAsync(string userName, string passWord, string newpassWord) {
            this.UpdateAccountPassWordInfoAsync(userName, passWord, newpassWord, null);
        }
        
        public void UpdateAccountPassWordInfoAsync(string userName, string passWord, string newpassWord, object userState) {
            if ((this.UpdateAccountPassWordInfoOperationCompleted == null)) {
                this.UpdateAccountPassWordInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAccountPassWordInfoOperationCompleted);
            }
            this.InvokeAsync("UpdateAccountPassWordInfo", new object[] {
                        userName,
                        passWord,
                        newpassWord}, this.UpdateAccountPassWordInfoOperationCompleted, userState);
        }
        
        private void OnUpdateAccountPassWordInfoOperationCompleted(object arg) {
            if ((this.UpdateAccountPassWordInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateAccountPassWordInfoCompleted(this, new UpdateAccountPassWordInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/IsEmailFlag", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public int IsEmailFlag(bool emailFlag) {
            object[] results = this.Invoke("IsEmailFlag", new object[] {
                        emailFlag});
            return ((int)(results[0]));
        }
        
        public void IsEmailFlagAsync(bool emailFlag) {
            this.IsEmailFlagAsync(emailFlag, null);
        }
        
        public void IsEmailFlagAsync(bool emailFlag, object userState) {
            if ((this.IsEmailFlagOperationCompleted == null)) {
                this.IsEmailFlagOperationCompleted = new System.Threading.SendOrPostCallback(this.OnIsEmailFlagOperationCompleted);
            }
            this.InvokeAsync("IsEmailFlag", new object[] {
                        emailFlag}, this.IsEmailFlagOperationCompleted, userState);
        }
        
        private void OnIsEmailFlagOperationCompleted(object arg) {
            if ((this.IsEmailFlagCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsEmailFlagCompleted(this, new IsEmailFlagCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/AddDepartment", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AddDepartment(int id, string deptName, string email, string principal, string memo) {
            object[] results = this.Invoke("AddDepartment", new object[] {
                        id,
                        deptName,
                        email,
                        principal,
                        memo});
            return ((int)(results[0]));
        }
        
        public void AddDepartmentAsync(int id, string deptName, string email, string principal, string memo) {
            this.AddDepartmentAsync(id, deptName, email, principal, memo, null);
        }
        
        public void AddDepartmentAsync(int id, string deptName, string email, string principal, string memo, object userState) {
            if ((this.AddDepartmentOperationCompleted == null)) {
                this.AddDepartmentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddDepartmentOperationCompleted);
            }
            this.InvokeAsync("AddDepartment", new object[] {
                        id,
                        deptName,
                        email,
                        principal,
                        memo}, this.AddDepartmentOperationCompleted, userState);
        }
        
        private void OnAddDepartmentOperationCompleted(object arg) {
            if ((this.AddDepartmentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddDepartmentCompleted(this, new AddDepartmentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/DeleteDepartmenInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public int DeleteDepartmenInfo(int id) {
            object[] results = this.Invoke("DeleteDepartmenInfo", new object[] {
                        id});
            return ((int)(results[0]));
        }
        
        public void DeleteDepartmenInfoAsync(int id) {
            this.DeleteDepartmenInfoAsync(id, null);
        }
        
        public void DeleteDepartmenInfoAsync(int id, object userState) {
            if ((this.DeleteDepartmenInfoOperationCompleted == null)) {
                this.DeleteDepartmenInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDepartmenInfoOperationCompleted);
            }
            this.InvokeAsync("DeleteDepartmenInfo", new object[] {
                        id}, this.DeleteDepartmenInfoOperationCompleted, userState);
        }
        
        private void OnDeleteDepartmenInfoOperationCompleted(object arg) {
            if ((this.DeleteDepartmenInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteDepartmenInfoCompleted(this, new DeleteDepartmenInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/AndroidUserLogin", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int AndroidUserLogin(string userName, string password) {
            object[] results = this.Invoke("AndroidUserLogin", new object[] {
                        userName,
                        password});
            return ((int)(results[0]));
        }
        
        public void AndroidUserLoginAsync(string userName, string password) {
            this.AndroidUserLoginAsync(userName, password, null);
        }
        
        public void AndroidUserLoginAsync(string userName, string password, object userState) {
            if ((this.AndroidUserLoginOperationCompleted == null)) {
                this.AndroidUserLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAndroidUserLoginOperationCompleted);
            }
            this.InvokeAsync("AndroidUserLogin", new object[] {
                        userName,
                        password}, this.AndroidUserLoginOperationCompleted, userState);
        }
        
        private void OnAndroidUserLoginOperationCompleted(object arg) {
            if ((this.AndroidUserLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AndroidUserLoginCompleted(this, new AndroidUserLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/UserLogin", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public int UserLogin(string userName, string password) {
            object[] results = this.Invoke("UserLogin", new object[] {
                        userName,
                        password});
            return ((int)(results[0]));
        }
        
        public void UserLoginAsync(string userName, string password) {
            this.UserLoginAsync(userName, password, null);
        }
        
        public void UserLoginAsync(string userName, string password, object userState) {
            if ((this.UserLoginOperationCompleted == null)) {
                this.UserLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserLoginOperationCompleted);
            }
            this.InvokeAsync("UserLogin", new object[] {
                        userName,
                        password}, this.UserLoginOperationCompleted, userState);
        }
        
        private void OnUserLoginOperationCompleted(object arg) {
            if ((this.UserLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserLoginCompleted(this, new UserLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/GetMemAccountInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public AccountServiceInfo GetMemAccountInfo() {
            object[] results = this.Invoke("GetMemAccountInfo", new object[0]);
            return ((Draleren.Software.ServiceLayer.UserService.AccountServiceInfo)(results[0]));
        }
        
        public void GetMemAccountInfoAsync() {
            this.GetMemAccountInfoAsync(null);
        }
        
        public void GetMemAccountInfoAsync(object userState) {
            if ((this.GetMemAccountInfoOperationCompleted == null)) {
                this.GetMemAccountInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemAccountInfoOperationCompleted);
            }
            this.InvokeAsync("GetMemAccountInfo", new object[0], this.GetMemAccountInfoOperationCompleted, userState);
        }
        
        private void OnGetMemAccountInfoOperationCompleted(object arg) {
            if ((this.GetMemAccountInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemAccountInfoCompleted(this, new GetMemAccountInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/roleInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public RoleInfo roleInfo() {
            object[] results = this.Invoke("roleInfo", new object[0]);
            return ((Draleren.Software.ServiceLayer.UserService.RoleInfo)(results[0]));
        }
        
        public void roleInfoAsync() {
            this.roleInfoAsync(null);
        }
        
        public void roleInfoAsync(object userState) {
            if ((this.roleInfoOperationCompleted == null)) {
                this.roleInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnroleInfoOperationCompleted);
            }
            this.InvokeAsync("roleInfo", new object[0], this.roleInfoOperationCompleted, userState);
        }
        
        private void OnroleInfoOperationCompleted(object arg) {
            if ((this.roleInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.roleInfoCompleted(this, new roleInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/GetMemGEVipInfo", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AccountServiceInfo GetMemGEVipInfo() {
            object[] results = this.Invoke("GetMemGEVipInfo", new object[0]);
            return ((Draleren.Software.ServiceLayer.UserService.AccountServiceInfo)(results[0]));
        }
        
        public void GetMemGEVipInfoAsync() {
            this.GetMemGEVipInfoAsync(null);
        }
        
        public void GetMemGEVipInfoAsync(object userState) {
            if ((this.GetMemGEVipInfoOperationCompleted == null)) {
                this.GetMemGEVipInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemGEVipInfoOperationCompleted);
            }
            this.InvokeAsync("GetMemGEVipInfo", new object[0], this.GetMemGEVipInfoOperationCompleted, userState);
        }
        
        private void OnGetMemGEVipInfoOperationCompleted(object arg) {
            if ((this.GetMemGEVipInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemGEVipInfoCompleted(this, new GetMemGEVipInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/GetMemID", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetMemID() {
            object[] results = this.Invoke("GetMemID", new object[0]);
            return ((int)(results[0]));
        }
        
        public void GetMemIDAsync() {
            this.GetMemIDAsync(null);
        }
        
        public void GetMemIDAsync(object userState) {
            if ((this.GetMemIDOperationCompleted == null)) {
                this.GetMemIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMemIDOperationCompleted);
            }
            this.InvokeAsync("GetMemID", new object[0], this.GetMemIDOperationCompleted, userState);
        }
        
        private void OnGetMemIDOperationCompleted(object arg) {
            if ((this.GetMemIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMemIDCompleted(this, new GetMemIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/GetUserList", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        public UserInfo GetUserList() {
            object[] results = this.Invoke("GetUserList", new object[0]);
            return ((Draleren.Software.ServiceLayer.UserService.UserInfo)(results[0]));
        }
        
        public void GetUserListAsync() {
            this.GetUserListAsync(null);
        }
        
        public void GetUserListAsync(object userState) {
            if ((this.GetUserListOperationCompleted == null)) {
                this.GetUserListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserListOperationCompleted);
            }
            this.InvokeAsync("GetUserList", new object[0], this.GetUserListOperationCompleted, userState);
        }
        
        private void OnGetUserListOperationCompleted(object arg) {
            if ((this.GetUserListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserListCompleted(this, new GetUserListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://userservice.example/GetCompanyRegisterList", RequestNamespace="http://userservice.example/", ResponseNamespace="http://userservice.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public HrBasicInfo GetCompanyRegisterList(int opertype) {
            object[] results = this.Invoke("GetCompanyRegisterList", new object[] {
                        opertype});
            return ((Draleren.Software.ServiceLayer.UserService.HrBasicInfo)(results[0]));
        }
        
        public void GetCompanyRegisterListAsync(int opertype) {
            this.GetCompanyRegisterListAsync(opertype, null);
        }
        
        public void GetCompanyRegisterListAsync(int opertype, object userState) {
            if ((this.GetCompanyRegisterListOperationCompleted == null)) {
                this.GetCompanyRegisterListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompanyRegisterListOperationCompleted);
            }
            this.InvokeAsync("GetCompanyRegisterList", new object[] {
                        opertype}, this.GetCompanyRegisterListOperationCompleted, userState);
        }
        
        private void OnGetCompanyRegisterListOperationCompleted(object arg) {
            if ((this.GetCompanyRegisterListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompanyRegisterListCompleted(this, new GetCompanyRegisterListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
