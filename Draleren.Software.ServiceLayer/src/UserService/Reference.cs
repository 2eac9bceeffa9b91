#pragma warning disable 1591

namespace Draleren.Software.ServiceLayer.UserService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.example/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://software.draleren.example/", IsNullable=false)]
    public class AuthenticatedHeader : System.Web.Services.Protocols.SoapHeader {
        
        private string accountIDField;
        
        private string pinField;

        private string encryptedMacAddressField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public string AccountID {
            get {
                return this.accountIDField;
            }
            set {
                this.accountIDField = value;
            }
        }
        
        public string Pin {
            get {
                return this.pinField;
            }
            set {
                this.pinField = value;
            }
        }

        public string EncryptedMacAddress {
            get {
                return this.encryptedMacAddressField;
            }
            set {
                this.encryptedMacAddressField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.example/")]
    public class HrBasicInfo {
        
        private string qqField;
        
        private bool qQFlagField;
        
        private string phoneField;
        
        private bool phoneFlagField;
        
        private int memIDField;
        
        private string memNameField;
        
        private string licenceNumberField;
        
        private short callingField;
        
        private string callingNameField;
        
        private short properityField;
        
        private string properityNameField;
        
        private System.DateTime foundDateField;
        
        private short registerFundField;
        
        private string registerFundNameField;
        
        private short employeeNumberField;
        
        private string employeeNumberNameField;
        
        private string companyIntroductionField;
        
        private string contactPersonField;
        
        private string contactDepartmentField;
        
        private string contacttelZField;
        
        private string contactTelField;
        
        private string contacttelEField;
        
        private string oldContactTelField;
        
        private bool telShowFlagField;
        
        private string contactfaxZField;
        
        private string contactFaxField;
        
        private string contactfaxEField;
        
        private bool faxShowFlagField;
        
        private string emailField;
        
        private bool emailShowFlagField;
        
        private int addressPField;
        
        private int addressCField;
        
        private string addressPandCNameField;
        
        private int addressTField;
        
        private string addressField;
        
        private string zipCodeField;
        
        private string homePageField;
        
        private short mailCodeField;
        
        private string mailCodeNameField;
        
        private string logoFileNameField;
        
        private System.DateTime logoUpdatedateField;
        
        private short logoShowFlagField;
        
        private string logoShowNameField;
        
        private System.DateTime registerDateField;
        
        private System.DateTime updateDateField;
        
        private bool iscommendField;
        
        private string commandNameField;
        
        private bool hasPageField;
        
        private string hasPageNameField;
        
        private string lastLoginIPField;
        
        private string contactTelStrField;
        
        private string contactFaxStrField;
        
        private string contactEmailStrField;
        
        private int registerByField;
    
        public string QQ {
            get {
                return this.qqField;
            }
            set {
                this.qqField = value;
            }
        }
    
        public bool QQFlag {
            get {
                return this.qQFlagField;
            }
            set {
                this.qQFlagField = value;
            }
        }
    
        public string Phone {
            get {
                return this.phoneField;
            }
            set {
                this.phoneField = value;
            }
        }
    
        public bool PhoneFlag {
            get {
                return this.phoneFlagField;
            }
            set {
                this.phoneFlagField = value;
            }
        }
    
        public int MemID {
            get {
                return this.memIDField;
            }
            set {
                this.memIDField = value;
            }
        }
    
        public string MemName {
            get {
                return this.memNameField;
            }
            set {
                this.memNameField = value;
            }
        }
    
        public string LicenceNumber {
            get {
                return this.licenceNumberField;
            }
            set {
                this.licenceNumberField = value;
            }
        }
    
        public short Calling {
            get {
                return this.callingField;
            }
            set {
                this.callingField = value;
            }
        }
    
        public string CallingName {
            get {
                return this.callingNameField;
            }
            set {
                this.callingNameField = value;
            }
        }
    
        public short Properity {
            get {
                return this.properityField;
            }
            set {
                this.properityField = value;
            }
        }
    
        public string ProperityName {
            get {
                return this.properityNameField;
            }
            set {
                this.properityNameField = value;
            }
        }
    
        public System.DateTime FoundDate {
            get {
                return this.foundDateField;
            }
            set {
                this.foundDateField = value;
            }
        }
    
        public short RegisterFund {
            get {
                return this.registerFundField;
            }
            set {
                this.registerFundField = value;
            }
        }
    
        public string RegisterFundName {
            get {
                return this.registerFundNameField;
            }
            set {
                this.registerFundNameField = value;
            }
        }
    
        public short EmployeeNumber {
            get {
                return this.employeeNumberField;
            }
            set {
                this.employeeNumberField = value;
            }
        }
    
        public string EmployeeNumberName {
            get {
                return this.employeeNumberNameField;
            }
            set {
                this.employeeNumberNameField = value;
            }
        }
    
        public string CompanyIntroduction {
            get {
                return this.companyIntroductionField;
            }
            set {
                this.companyIntroductionField = value;
            }
        }
    
        public string ContactPerson {
            get {
                return this.contactPersonField;
            }
            set {
                this.contactPersonField = value;
            }
        }
    
        public string ContactDepartment {
            get {
                return this.contactDepartmentField;
            }
            set {
                this.contactDepartmentField = value;
            }
        }
    
        public string ContacttelZ {
            get {
                return this.contacttelZField;
            }
            set {
                this.contacttelZField = value;
            }
        }
    
        public string ContactTel {
            get {
                return this.contactTelField;
            }
            set {
                this.contactTelField = value;
            }
        }
    
        public string ContacttelE {
            get {
                return this.contacttelEField;
            }
            set {
                this.contacttelEField = value;
            }
        }
    
        public string OldContactTel {
            get {
                return this.oldContactTelField;
            }
            set {
                this.oldContactTelField = value;
            }
        }
    
        public bool TelShowFlag {
            get {
                return this.telShowFlagField;
            }
            set {
                this.telShowFlagField = value;
            }
        }
    
        public string ContactfaxZ {
            get {
                return this.contactfaxZField;
            }
            set {
                this.contactfaxZField = value;
            }
        }
    
        public string ContactFax {
            get {
                return this.contactFaxField;
            }
            set {
                this.contactFaxField = value;
            }
        }
    
        public string ContactfaxE {
            get {
                return this.contactfaxEField;
            }
            set {
                this.contactfaxEField = value;
            }
        }
    
        public bool FaxShowFlag {
            get {
                return this.faxShowFlagField;
            }
            set {
                this.faxShowFlagField = value;
            }
        }
    
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    
        public bool EmailShowFlag {
            get {
                return this.emailShowFlagField;
            }
            set {
                this.emailShowFlagField = value;
            }
        }
    
        public int AddressP {
            get {
                return this.addressPField;
            }
            set {
                this.addressPField = value;
            }
        }
    
        public int AddressC {
            get {
                return this.addressCField;
            }
            set {
                this.addressCField = value;
            }
        }
    
        public string AddressPandCName {
            get {
                return this.addressPandCNameField;
            }
            set {
                this.addressPandCNameField = value;
            }
        }
    
        public int AddressT {
            get {
                return this.addressTField;
            }
            set {
                this.addressTField = value;
            }
        }
    
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
    
        public string HomePage {
            get {
                return this.homePageField;
            }
            set {
                this.homePageField = value;
            }
        }
    
        public short MailCode {
            get {
                return this.mailCodeField;
            }
            set {
                this.mailCodeField = value;
            }
        }
    
        public string MailCodeName {
            get {
                return this.mailCodeNameField;
            }
            set {
                this.mailCodeNameField = value;
            }
        }
    
        public string LogoFileName {
            get {
                return this.logoFileNameField;
            }
            set {
                this.logoFileNameField = value;
            }
        }
    
        public System.DateTime LogoUpdatedate {
            get {
                return this.logoUpdatedateField;
            }
            set {
                this.logoUpdatedateField = value;
            }
        }
    
        public short LogoShowFlag {
            get {
                return this.logoShowFlagField;
            }
            set {
                this.logoShowFlagField = value;
            }
        }
    
        public string LogoShowName {
            get {
                return this.logoShowNameField;
            }
            set {
                this.logoShowNameField = value;
            }
        }
    
        public System.DateTime RegisterDate {
            get {
                return this.registerDateField;
            }
            set {
                this.registerDateField = value;
            }
        }
    
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }
    
        public bool Iscommend {
            get {
                return this.iscommendField;
            }
            set {
                this.iscommendField = value;
            }
        }
    
        public string CommandName {
            get {
                return this.commandNameField;
            }
            set {
                this.commandNameField = value;
            }
        }
    
        public bool HasPage {
            get {
                return this.hasPageField;
            }
            set {
                this.hasPageField = value;
            }
        }
    
        public string HasPageName {
            get {
                return this.hasPageNameField;
            }
            set {
                this.hasPageNameField = value;
            }
        }
    
        public string LastLoginIP {
            get {
                return this.lastLoginIPField;
            }
            set {
                this.lastLoginIPField = value;
            }
        }
    
        public string ContactTelStr {
            get {
                return this.contactTelStrField;
            }
            set {
                this.contactTelStrField = value;
            }
        }
    
        public string ContactFaxStr {
            get {
                return this.contactFaxStrField;
            }
            set {
                this.contactFaxStrField = value;
            }
        }
    
        public string ContactEmailStr {
            get {
                return this.contactEmailStrField;
            }
            set {
                this.contactEmailStrField = value;
            }
        }
    
        public int RegisterBy {
            get {
                return this.registerByField;
            }
            set {
                this.registerByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.example/")]
    public class UserInfo {
        
        private string faxField;
        
        private string hotPhoneField;
        
        private string homePhoneField;
        
        private int memberIDField;
        
        private string userNameField;
        
        private string companyNameField;
        
        private string serviceSalerNameField;
        
        private string beginValidDateField;
        
        private string endValidDateField;
        
        private string registerDateField;
        
        private string lastLoginDateField;
        
        private string serviceSalerPhoneField;
        
        private int memberClassField;
        
        private string memberClassNameField;
        
        private int salerIDField;

        public string Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string HotPhone {
            get {
                return this.hotPhoneField;
            }
            set {
                this.hotPhoneField = value;
            }
        }
        
        public string HomePhone {
            get {
                return this.homePhoneField;
            }
            set {
                this.homePhoneField = value;
            }
        }
        
        public int MemberID {
            get {
                return this.memberIDField;
            }
            set {
                this.memberIDField = value;
            }
        }
        
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string ServiceSalerName {
            get {
                return this.serviceSalerNameField;
            }
            set {
                this.serviceSalerNameField = value;
            }
        }
        
        public string BeginValidDate {
            get {
                return this.beginValidDateField;
            }
            set {
                this.beginValidDateField = value;
            }
        }
        
        public string EndValidDate {
            get {
                return this.endValidDateField;
            }
            set {
                this.endValidDateField = value;
            }
        }
        
        public string RegisterDate {
            get {
                return this.registerDateField;
            }
            set {
                this.registerDateField = value;
            }
        }
        
        public string LastLoginDate {
            get {
                return this.lastLoginDateField;
            }
            set {
                this.lastLoginDateField = value;
            }
        }
        
        public string ServiceSalerPhone {
            get {
                return this.serviceSalerPhoneField;
            }
            set {
                this.serviceSalerPhoneField = value;
            }
        }
        
        public int MemberClass {
            get {
                return this.memberClassField;
            }
            set {
                this.memberClassField = value;
            }
        }
        
        public string MemberClassName {
            get {
                return this.memberClassNameField;
            }
            set {
                this.memberClassNameField = value;
            }
        }
        
        public int SalerID {
            get {
                return this.salerIDField;
            }
            set {
                this.salerIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.example/")]
    public class RoleInfo {
        
        private int memberClassField;
        
        private int maxPositionNumberField;
        
        private int maxResumeNumberField;
        
        private int maxDailyResumeNumberField;
        
        private string roleNameField;

        public int MemberClass {
            get {
                return this.memberClassField;
            }
            set {
                this.memberClassField = value;
            }
        }
        
        public int MaxPositionNumber {
            get {
                return this.maxPositionNumberField;
            }
            set {
                this.maxPositionNumberField = value;
            }
        }
        
        public int MaxResumeNumber {
            get {
                return this.maxResumeNumberField;
            }
            set {
                this.maxResumeNumberField = value;
            }
        }
        
        public int MaxDailyResumeNumber {
            get {
                return this.maxDailyResumeNumberField;
            }
            set {
                this.maxDailyResumeNumberField = value;
            }
        }
        
        public string RoleName {
            get {
                return this.roleNameField;
            }
            set {
                this.roleNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.example/")]
    public class AccountServiceInfo {
        
        private int receiveResumeCountField;
        
        private int notViewCountField;
        
        private int todayReceiveCountField;
        
        private int pastDownCountField;
        
        private int thisDownCountField;
        
        private int issuePositionCountField;
        
        private int processPositionField;
        
        private int weekNotRefurbishField;
        
        private int weekOverPosCountField;
        
        private int receiveResumeCountgeField;
        
        private int notViewCountgeField;
        
        private int todayReceiveCountgeField;

        public int ReceiveResumeCount {
            get {
                return this.receiveResumeCountField;
            }
            set {
                this.receiveResumeCountField = value;
            }
        }
        
        public int NotViewCount {
            get {
                return this.notViewCountField;
            }
            set {
                this.notViewCountField = value;
            }
        }
        
        public int TodayReceiveCount {
            get {
                return this.todayReceiveCountField;
            }
            set {
                this.todayReceiveCountField = value;
            }
        }
        
        public int PastDownCount {
            get {
                return this.pastDownCountField;
            }
            set {
                this.pastDownCountField = value;
            }
        }
        
        public int ThisDownCount {
            get {
                return this.thisDownCountField;
            }
            set {
                this.thisDownCountField = value;
            }
        }
        
        public int IssuePositionCount {
            get {
                return this.issuePositionCountField;
            }
            set {
                this.issuePositionCountField = value;
            }
        }
        
        public int ProcessPosition {
            get {
                return this.processPositionField;
            }
            set {
                this.processPositionField = value;
            }
        }
        
        public int WeekNotRefurbish {
            get {
                return this.weekNotRefurbishField;
            }
            set {
                this.weekNotRefurbishField = value;
            }
        }
        
        public int WeekOverPosCount {
            get {
                return this.weekOverPosCountField;
            }
            set {
                this.weekOverPosCountField = value;
            }
        }
        
        public int ReceiveResumeCountge {
            get {
                return this.receiveResumeCountgeField;
            }
            set {
                this.receiveResumeCountgeField = value;
            }
        }
        
        public int NotViewCountge {
            get {
                return this.notViewCountgeField;
            }
            set {
                this.notViewCountgeField = value;
            }
        }
        
        public int TodayReceiveCountge {
            get {
                return this.todayReceiveCountgeField;
            }
            set {
                this.todayReceiveCountgeField = value;
            }
        }
    }
}

namespace Draleren.Software.ServiceLayer.PositionService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void AddIssuedPositionCompletedEventHandler(object sender, AddIssuedPositionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void EditIssuedPositionCompletedEventHandler(object sender, EditIssuedPositionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void DeletePositionCompletedEventHandler(object sender, DeletePositionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void RefreshPositionCompletedEventHandler(object sender, RefreshPositionCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void StopPositionCompletedEventHandler(object sender, StopPositionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void ActiveIssuedPositionCompletedEventHandler(object sender, ActiveIssuedPositionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetPositionCollectionIncludeGECompletedEventHandler(object sender, GetPositionCollectionIncludeGECompletedEventArgs e);
}

namespace Draleren.Software.ServiceLayer.ResumeService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetBaseInfoListCompletedEventHandler(object sender, GetBaseInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetContactInfoListCompletedEventHandler(object sender, GetContactInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetDownloadResumeCompletedEventHandler(object sender, GetDownloadResumeCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetEducationInfoListCompletedEventHandler(object sender, GetEducationInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetFulfilInfoListCompletedEventHandler(object sender, GetFulfilInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetHopeJobInfoListCompletedEventHandler(object sender, GetHopeJobInfoListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetHrResumeInfoCompletedEventHandler(object sender, GetHrResumeInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetLanguageInfoListCompletedEventHandler(object sender, GetLanguageInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetMemFlagCompletedEventHandler(object sender, GetMemFlagCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetMyUserIDLListStringCompletedEventHandler(object sender, GetMyUserIDLListStringCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetOneDowResumeInfoCompletedEventHandler(object sender, GetOneDowResumeInfoCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetPhotoInfoListCompletedEventHandler(object sender, GetPhotoInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetProjectInfoListCompletedEventHandler(object sender, GetProjectInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetSkillInfoListCompletedEventHandler(object sender, GetSkillInfoListCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetTrainingInfoListCompletedEventHandler(object sender, GetTrainingInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void GetWorkExpInfoListCompletedEventHandler(object sender, GetWorkExpInfoListCompletedEventArgs e);
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void NewsGetSearchResumeIDCompletedEventHandler(object sender, NewsGetSearchResumeIDCompletedEventArgs e);
}

#pragma warning restore 1591
