using System.Xml.Serialization;

namespace Draleren.Software.ServiceLayer.ResumeService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://software.draleren.cn/", IsNullable=false)]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class PhotoInfo {
        private int myUserIDField;
        private string photoNameField;
        private short photoDisplayField;
        private string photoPathField;
        private string photoVisitUrlField;

        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string PhotoName {
            get {
                return this.photoNameField;
            }
            set {
                this.photoNameField = value;
            }
        }
        
        public short PhotoDisplay {
            get {
                return this.photoDisplayField;
            }
            set {
                this.photoDisplayField = value;
            }
        }
        
        public string PhotoPath {
            get {
                return this.photoPathField;
            }
            set {
                this.photoPathField = value;
            }
        }
        
        public string PhotoVisitUrl {
            get {
                return this.photoVisitUrlField;
            }
            set {
                this.photoVisitUrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class SkillInfo {
        private int myUserIDField;
        private string positionNameField;
        private short computerLevelField;
        private string computerLevelNameField;
        private string computerSkillsField;
        private string otherSkillsField;
        private string interestingField;

        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string PositionName {
            get {
                return this.positionNameField;
            }
            set {
                this.positionNameField = value;
            }
        }
        
        public short ComputerLevel {
            get {
                return this.computerLevelField;
            }
            set {
                this.computerLevelField = value;
            }
        }
        
        public string ComputerLevelName {
            get {
                return this.computerLevelNameField;
            }
            set {
                this.computerLevelNameField = value;
            }
        }
        
        public string ComputerSkills {
            get {
                return this.computerSkillsField;
            }
            set {
                this.computerSkillsField = value;
            }
        }
        
        public string OtherSkills {
            get {
                return this.otherSkillsField;
            }
            set {
                this.otherSkillsField = value;
            }
        }
        
        public string Interesting {
            get {
                return this.interestingField;
            }
            set {
                this.interestingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class HopeJobInfo {
        private int myUserIDField;
        private string jobSeekingField;
        private string jobFunctionField;
        private string jobFunctionNameField;
        private string jobLocation_PField;
        private string jobLocation_CField;
        private string jobLocationNameField;
        private int salaryField;
        private string salaryNameField;
        private string eatHouseNeededField;
        private string otherNeededField;
        private short checkinDateField;
        private string checkinDateNameField;
        private short jobTypeField;
        private string jobTypeNameField;
        private string careerDirectionField;

        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string JobSeeking {
            get {
                return this.jobSeekingField;
            }
            set {
                this.jobSeekingField = value;
            }
        }
        
        public string JobFunction {
            get {
                return this.jobFunctionField;
            }
            set {
                this.jobFunctionField = value;
            }
        }
        
        public string JobFunctionName {
            get {
                return this.jobFunctionNameField;
            }
            set {
                this.jobFunctionNameField = value;
            }
        }
        
        public string JobLocation_P {
            get {
                return this.jobLocation_PField;
            }
            set {
                this.jobLocation_PField = value;
            }
        }
        
        public string JobLocation_C {
            get {
                return this.jobLocation_CField;
            }
            set {
                this.jobLocation_CField = value;
            }
        }
        
        public string JobLocationName {
            get {
                return this.jobLocationNameField;
            }
            set {
                this.jobLocationNameField = value;
            }
        }
        
        public int Salary {
            get {
                return this.salaryField;
            }
            set {
                this.salaryField = value;
            }
        }
        
        public string SalaryName {
            get {
                return this.salaryNameField;
            }
            set {
                this.salaryNameField = value;
            }
        }
        
        public string EatHouseNeeded {
            get {
                return this.eatHouseNeededField;
            }
            set {
                this.eatHouseNeededField = value;
            }
        }
        
        public string OtherNeeded {
            get {
                return this.otherNeededField;
            }
            set {
                this.otherNeededField = value;
            }
        }
        
        public short CheckinDate {
            get {
                return this.checkinDateField;
            }
            set {
                this.checkinDateField = value;
            }
        }
        
        public string CheckinDateName {
            get {
                return this.checkinDateNameField;
            }
            set {
                this.checkinDateNameField = value;
            }
        }
        
        public short JobType {
            get {
                return this.jobTypeField;
            }
            set {
                this.jobTypeField = value;
            }
        }
        
        public string JobTypeName {
            get {
                return this.jobTypeNameField;
            }
            set {
                this.jobTypeNameField = value;
            }
        }
        
        public string CareerDirection {
            get {
                return this.careerDirectionField;
            }
            set {
                this.careerDirectionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class ProjectInfo {
        private int idField;
        private long rowNumField;
        private int myUserIDField;
        private string beginDateField;
        private string beginDateNameField;
        private string endDateField;
        private string endDateNameField;
        private string projectNameField;
        private string projectMemoField;
        private string projectDutyField;

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        public string BeginDateName {
            get {
                return this.beginDateNameField;
            }
            set {
                this.beginDateNameField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string EndDateName {
            get {
                return this.endDateNameField;
            }
            set {
                this.endDateNameField = value;
            }
        }
        
        public string ProjectName {
            get {
                return this.projectNameField;
            }
            set {
                this.projectNameField = value;
            }
        }
        
        public string ProjectMemo {
            get {
                return this.projectMemoField;
            }
            set {
                this.projectMemoField = value;
            }
        }
        
        public string ProjectDuty {
            get {
                return this.projectDutyField;
            }
            set {
                this.projectDutyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class FulfilInfo {
        private int idField;
        private long rowNumField;
        private int myUserIDField;
        private string beginDateField;
        private string beginDateNameField;
        private string endDateField;
        private string endDateNameField;
        private string comNameField;
        private string descriptionField;

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        public string BeginDateName {
            get {
                return this.beginDateNameField;
            }
            set {
                this.beginDateNameField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string EndDateName {
            get {
                return this.endDateNameField;
            }
            set {
                this.endDateNameField = value;
            }
        }
        
        public string ComName {
            get {
                return this.comNameField;
            }
            set {
                this.comNameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class WorkExpInfo {
        private int idField;
        private long rowNumField;
        private int myUserIDField;
        private string beginDateField;
        private string beginDateNameField;
        private string endDateField;
        private string endDateNameField;
        private string comNameField;
        private short comTypeField;
        private string comTypeNameField;
        private int comCallingField;
        private string comCallingNameField;
        private string posNameField;
        private string descriptionField;
        private string leftReasonField;
        private string comIntroductionField;
        private short comSizeField;
        private string comSizeNameField;

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        public string BeginDateName {
            get {
                return this.beginDateNameField;
            }
            set {
                this.beginDateNameField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string EndDateName {
            get {
                return this.endDateNameField;
            }
            set {
                this.endDateNameField = value;
            }
        }
        
        public string ComName {
            get {
                return this.comNameField;
            }
            set {
                this.comNameField = value;
            }
        }
        
        public short ComType {
            get {
                return this.comTypeField;
            }
            set {
                this.comTypeField = value;
            }
        }
        
        public string ComTypeName {
            get {
                return this.comTypeNameField;
            }
            set {
                this.comTypeNameField = value;
            }
        }
        
        public int ComCalling {
            get {
                return this.comCallingField;
            }
            set {
                this.comCallingField = value;
            }
        }
        
        public string ComCallingName {
            get {
                return this.comCallingNameField;
            }
            set {
                this.comCallingNameField = value;
            }
        }
        
        public string PosName {
            get {
                return this.posNameField;
            }
            set {
                this.posNameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        public string LeftReason {
            get {
                return this.leftReasonField;
            }
            set {
                this.leftReasonField = value;
            }
        }
        
        public string ComIntroduction {
            get {
                return this.comIntroductionField;
            }
            set {
                this.comIntroductionField = value;
            }
        }
        
        public short ComSize {
            get {
                return this.comSizeField;
            }
            set {
                this.comSizeField = value;
            }
        }
        
        public string ComSizeName {
            get {
                return this.comSizeNameField;
            }
            set {
                this.comSizeNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class LanguageInfo {
        private int idField;
        private long rowNumField;
        private int myUserIDField;
        private short languageIDField;
        private string languageNameField;
        private short languageLevelField;
        private string languageLevelNameField;
        private string languageDescriptionField;

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public short LanguageID {
            get {
                return this.languageIDField;
            }
            set {
                this.languageIDField = value;
            }
        }
        
        public string LanguageName {
            get {
                return this.languageNameField;
            }
            set {
                this.languageNameField = value;
            }
        }
        
        public short LanguageLevel {
            get {
                return this.languageLevelField;
            }
            set {
                this.languageLevelField = value;
            }
        }
        
        public string LanguageLevelName {
            get {
                return this.languageLevelNameField;
            }
            set {
                this.languageLevelNameField = value;
            }
        }
        
        public string LanguageDescription {
            get {
                return this.languageDescriptionField;
            }
            set {
                this.languageDescriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class TrainingInfo {
        private int idField;
        private long rowNumField;
        private int myUserIDField;
        private string beginDateField;
        private string beginDateNameField;
        private string endDateField;
        private string endDateNameField;
        private string organizationField;
        private string courseField;
        private string certificateField;
        private string eduMemoField;

        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        public string BeginDateName {
            get {
                return this.beginDateNameField;
            }
            set {
                this.beginDateNameField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string EndDateName {
            get {
                return this.endDateNameField;
            }
            set {
                this.endDateNameField = value;
            }
        }
        
        public string Organization {
            get {
                return this.organizationField;
            }
            set {
                this.organizationField = value;
            }
        }
        
        public string Course {
            get {
                return this.courseField;
            }
            set {
                this.courseField = value;
            }
        }
        
        public string Certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }
        
        public string EduMemo {
            get {
                return this.eduMemoField;
            }
            set {
                this.eduMemoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class EducationInfo {
        private string eduTextField;
        private int idField;
        private long rowNumField;
        private int myUserIDField;
        private string beginDateField;
        private string beginDateNameField;
        private string endDateField;
        private string endDateNameField;
        private string schoolNameField;
        private string specialityField;
        private string certificateField;
        private short degreeIDField;
        private string degreeNameField;
        private string specialityMemoField;

        public string EduText {
            get {
                return this.eduTextField;
            }
            set {
                this.eduTextField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long RowNum {
            get {
                return this.rowNumField;
            }
            set {
                this.rowNumField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string BeginDate {
            get {
                return this.beginDateField;
            }
            set {
                this.beginDateField = value;
            }
        }
        
        public string BeginDateName {
            get {
                return this.beginDateNameField;
            }
            set {
                this.beginDateNameField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public string EndDateName {
            get {
                return this.endDateNameField;
            }
            set {
                this.endDateNameField = value;
            }
        }
        
        public string SchoolName {
            get {
                return this.schoolNameField;
            }
            set {
                this.schoolNameField = value;
            }
        }
        
        public string Speciality {
            get {
                return this.specialityField;
            }
            set {
                this.specialityField = value;
            }
        }
        
        public string Certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
            }
        }
        
        public short DegreeID {
            get {
                return this.degreeIDField;
            }
            set {
                this.degreeIDField = value;
            }
        }
        
        public string DegreeName {
            get {
                return this.degreeNameField;
            }
            set {
                this.degreeNameField = value;
            }
        }
        
        public string SpecialityMemo {
            get {
                return this.specialityMemoField;
            }
            set {
                this.specialityMemoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class ContactInfo {
        private int myUserIDField;
        private string contactPhoneField;
        private string mobileNumField;
        private string iMNumField;
        private string emailField;
        private string homepageField;
        private string addressField;
        private string zipCodeField;

        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string ContactPhone {
            get {
                return this.contactPhoneField;
            }
            set {
                this.contactPhoneField = value;
            }
        }
        
        public string MobileNum {
            get {
                return this.mobileNumField;
            }
            set {
                this.mobileNumField = value;
            }
        }
        
        public string IMNum {
            get {
                return this.iMNumField;
            }
            set {
                this.iMNumField = value;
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
        
        public string Homepage {
            get {
                return this.homepageField;
            }
            set {
                this.homepageField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class BaseInfo {
        private int myUserIDField;
        private string perNameField;
        private short sexField;
        private string sexCNField;
        private short nationalityField;
        private string nationalityNameField;
        private System.DateTime birthdayField;
        private string birthdayNameField;
        private int ageField;
        private short cardTypeField;
        private string cardTypeNameField;
        private string cardNumFullField;
        private string cardNumField;
        private short heightField;
        private short weightField;
        private short maritalStatusField;
        private string maritalNameField;
        private int hometownPField;
        private int hometownCField;
        private string hometownField;
        private int locationPField;
        private int locationCField;
        private int locationTField;
        private string locationField;
        private short degreeIDField;
        private string degreeNameField;
        private string selfDescriptionField;
        private short workedYearField;
        private short workedMonthField;
        private string workExperienceField;
        private ContactInfo contactField;

        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string PerName {
            get {
                return this.perNameField;
            }
            set {
                this.perNameField = value;
            }
        }
        
        public short Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        public string SexCN {
            get {
                return this.sexCNField;
            }
            set {
                this.sexCNField = value;
            }
        }
        
        public short Nationality {
            get {
                return this.nationalityField;
            }
            set {
                this.nationalityField = value;
            }
        }
        
        public string NationalityName {
            get {
                return this.nationalityNameField;
            }
            set {
                this.nationalityNameField = value;
            }
        }
        
        public System.DateTime Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }
        
        public string BirthdayName {
            get {
                return this.birthdayNameField;
            }
            set {
                this.birthdayNameField = value;
            }
        }
        
        public int Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        public short CardType {
            get {
                return this.cardTypeField;
            }
            set {
                this.cardTypeField = value;
            }
        }
        
        public string CardTypeName {
            get {
                return this.cardTypeNameField;
            }
            set {
                this.cardTypeNameField = value;
            }
        }
        
        public string CardNumFull {
            get {
                return this.cardNumFullField;
            }
            set {
                this.cardNumFullField = value;
            }
        }
        
        public string CardNum {
            get {
                return this.cardNumField;
            }
            set {
                this.cardNumField = value;
            }
        }
        
        public short Height {
            get {
                return this.heightField;
            }
            set {
                this.heightField = value;
            }
        }
        
        public short Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        public short MaritalStatus {
            get {
                return this.maritalStatusField;
            }
            set {
                this.maritalStatusField = value;
            }
        }
        
        public string MaritalName {
            get {
                return this.maritalNameField;
            }
            set {
                this.maritalNameField = value;
            }
        }
        
        public int HometownP {
            get {
                return this.hometownPField;
            }
            set {
                this.hometownPField = value;
            }
        }
        
        public int HometownC {
            get {
                return this.hometownCField;
            }
            set {
                this.hometownCField = value;
            }
        }
        
        public string Hometown {
            get {
                return this.hometownField;
            }
            set {
                this.hometownField = value;
            }
        }
        
        public int LocationP {
            get {
                return this.locationPField;
            }
            set {
                this.locationPField = value;
            }
        }
        
        public int LocationC {
            get {
                return this.locationCField;
            }
            set {
                this.locationCField = value;
            }
        }
        
        public int LocationT {
            get {
                return this.locationTField;
            }
            set {
                this.locationTField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public short DegreeID {
            get {
                return this.degreeIDField;
            }
            set {
                this.degreeIDField = value;
            }
        }
        
        public string DegreeName {
            get {
                return this.degreeNameField;
            }
            set {
                this.degreeNameField = value;
            }
        }
        
        public string SelfDescription {
            get {
                return this.selfDescriptionField;
            }
            set {
                this.selfDescriptionField = value;
            }
        }
        
        public short WorkedYear {
            get {
                return this.workedYearField;
            }
            set {
                this.workedYearField = value;
            }
        }
        
        public short WorkedMonth {
            get {
                return this.workedMonthField;
            }
            set {
                this.workedMonthField = value;
            }
        }
        
        public string WorkExperience {
            get {
                return this.workExperienceField;
            }
            set {
                this.workExperienceField = value;
            }
        }
        
        public ContactInfo Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
    public class HrResumeInfo {
        private System.DateTime importDateField;
        private int myUserIDField;
        private string perNameField;
        private short sexField;
        private short workedYearField;
        private short workedMonthField;
        private string workExperienceField;
        private string sexCNField;
        private System.DateTime birthdayField;
        private int ageField;
        private int locationPField;
        private int locationCField;
        private int locationTField;
        private string locationField;
        private short degreeIDField;
        private string degreeNameField;
        private string jobLocation_PField;
        private string jobLocation_CField;
        private string jobLocationNameField;
        private string jobFunctionField;
        private string jobFunctionNameField;
        private string posNameField;
        private byte memFlagField;
        private int idField;
        private int dateIDField;

        public System.DateTime ImportDate {
            get {
                return this.importDateField;
            }
            set {
                this.importDateField = value;
            }
        }
        
        public int MyUserID {
            get {
                return this.myUserIDField;
            }
            set {
                this.myUserIDField = value;
            }
        }
        
        public string PerName {
            get {
                return this.perNameField;
            }
            set {
                this.perNameField = value;
            }
        }
        
        public short Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }
        
        public short WorkedYear {
            get {
                return this.workedYearField;
            }
            set {
                this.workedYearField = value;
            }
        }
        
        public short WorkedMonth {
            get {
                return this.workedMonthField;
            }
            set {
                this.workedMonthField = value;
            }
        }
        
        public string WorkExperience {
            get {
                return this.workExperienceField;
            }
            set {
                this.workExperienceField = value;
            }
        }
        
        public string SexCN {
            get {
                return this.sexCNField;
            }
            set {
                this.sexCNField = value;
            }
        }
        
        public System.DateTime Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }
        
        public int Age {
            get {
                return this.ageField;
            }
            set {
                this.ageField = value;
            }
        }
        
        public int LocationP {
            get {
                return this.locationPField;
            }
            set {
                this.locationPField = value;
            }
        }
        
        public int LocationC {
            get {
                return this.locationCField;
            }
            set {
                this.locationCField = value;
            }
        }
        
        public int LocationT {
            get {
                return this.locationTField;
            }
            set {
                this.locationTField = value;
            }
        }
        
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }
        
        public short DegreeID {
            get {
                return this.degreeIDField;
            }
            set {
                this.degreeIDField = value;
            }
        }
        
        public string DegreeName {
            get {
                return this.degreeNameField;
            }
            set {
                this.degreeNameField = value;
            }
        }
        
        public string JobLocation_P {
            get {
                return this.jobLocation_PField;
            }
            set {
                this.jobLocation_PField = value;
            }
        }
        
        public string JobLocation_C {
            get {
                return this.jobLocation_CField;
            }
            set {
                this.jobLocation_CField = value;
            }
        }
        
        public string JobLocationName {
            get {
                return this.jobLocationNameField;
            }
            set {
                this.jobLocationNameField = value;
            }
        }
        
        public string JobFunction {
            get {
                return this.jobFunctionField;
            }
            set {
                this.jobFunctionField = value;
            }
        }
        
        public string JobFunctionName {
            get {
                return this.jobFunctionNameField;
            }
            set {
                this.jobFunctionNameField = value;
            }
        }
        
        public string PosName {
            get {
                return this.posNameField;
            }
            set {
                this.posNameField = value;
            }
        }
        
        public byte MemFlag {
            get {
                return this.memFlagField;
            }
            set {
                this.memFlagField = value;
            }
        }
        
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int DateID {
            get {
                return this.dateIDField;
            }
            set {
                this.dateIDField = value;
            }
        }
    }
}
