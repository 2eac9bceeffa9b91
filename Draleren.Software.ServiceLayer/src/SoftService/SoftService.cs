#pragma warning disable 1591

namespace Draleren.Software.ServiceLayer.SoftService {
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
    [System.Web.Services.WebServiceBindingAttribute(Name="SoftServiceSoap", Namespace="http://soft-service.example/")]
    public partial class SoftService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public SoftService() {
            this.Url = global::Draleren.Software.ServiceLayer.Properties.Settings.Default.Draleren_Software_ServiceLayer_SoftService_SoftService;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soft-service.example/GetDocsInfoList", RequestNamespace="http://soft-service.example/", ResponseNamespace="http://soft-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DocsInfo[] GetDocsInfoList() {
            object[] results = this.Invoke("GetDocsInfoList", new object[0]);
            return ((DocsInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soft-service.example/GetArticleInfoList", RequestNamespace="http://soft-service.example/", ResponseNamespace="http://soft-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ArticleInfo[] GetArticleInfoList() {
            object[] results = this.Invoke("GetArticleInfoList", new object[0]);
            return ((ArticleInfo[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://soft-service.example/UpdateSoftLogin", RequestNamespace="http://soft-service.example/", ResponseNamespace="http://soft-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateSoftLogin(string comName, int accountID, string encryptedKey) {
            this.Invoke("UpdateSoftLogin", new object[] {
                        comName,
                        accountID,
                        encryptedKey});
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soft-service.example/")]
    public partial class DocsInfo {
        
        private int idField;
        
        private string classNameField;
        
        private string docNameField;
        
        private string docUrlField;
        
        private System.DateTime publishDateField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string ClassName {
            get {
                return this.classNameField;
            }
            set {
                this.classNameField = value;
            }
        }
        
        /// <remarks/>
        public string DocName {
            get {
                return this.docNameField;
            }
            set {
                this.docNameField = value;
            }
        }
        
        /// <remarks/>
        public string DocUrl {
            get {
                return this.docUrlField;
            }
            set {
                this.docUrlField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PublishDate {
            get {
                return this.publishDateField;
            }
            set {
                this.publishDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soft-service.example/")]
    public partial class ArticleInfo {
        
        private string titleField;
        
        private string urlPathField;
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string UrlPath {
            get {
                return this.urlPathField;
            }
            set {
                this.urlPathField = value;
            }
        }
    }
}
