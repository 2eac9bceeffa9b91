namespace Draleren.Software.ServiceLayer.PositionService {
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
        [System.Web.Services.WebServiceBindingAttribute(Name="PositionServiceSoap", Namespace="http://software.draleren.cn/")]
        public class PositionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
                private AuthenticatedHeader authenticatedHeaderValueField;

                private System.Threading.SendOrPostCallback AddIssuedPositionOperationCompleted;

                private System.Threading.SendOrPostCallback EditIssuedPositionOperationCompleted;

                private System.Threading.SendOrPostCallback GetPositionCollectionIncludeGEOperationCompleted;

                private System.Threading.SendOrPostCallback RefreshPositionOperationCompleted;

                private System.Threading.SendOrPostCallback ActiveIssuedPositionOperationCompleted;

                private System.Threading.SendOrPostCallback StopPositionOperationCompleted;

                private System.Threading.SendOrPostCallback DeletePositionOperationCompleted;

                private bool useDefaultCredentialsSetExplicitly;

                public PositionService() {
                        this.Url = global::Draleren.Software.ServiceLayer.Properties.Settings.Default.Draleren_Software_ServiceLayer_PositionService_PositionService;
                        if ((IsLocalFileSystemWebService(this.Url) == true)) {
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
                                if (((IsLocalFileSystemWebService(base.Url) == true) 
                                                && (this.useDefaultCredentialsSetExplicitly == false)) 
                                                && (IsLocalFileSystemWebService(value) == false)) {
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
                
                public event AddIssuedPositionCompletedEventHandler AddIssuedPositionCompleted;

                public event EditIssuedPositionCompletedEventHandler EditIssuedPositionCompleted;

                public event GetPositionCollectionIncludeGECompletedEventHandler GetPositionCollectionIncludeGECompleted;

                public event RefreshPositionCompletedEventHandler RefreshPositionCompleted;

                public event ActiveIssuedPositionCompletedEventHandler ActiveIssuedPositionCompleted;

                public event StopPositionCompletedEventHandler StopPositionCompleted;

                public event DeletePositionCompletedEventHandler DeletePositionCompleted;

                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/AddIssuedPosition", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public int AddIssuedPosition(string posName, short calling, int candidatesNum, short posType, string endValidDate, string posdescription, short salary, int degreeID, short reqMarital, short reqWorkyear, short reqSex, int regHometownP, int regHometownC, string jobLocation, string jobLocation_P, string jobLocation_C, short reqAge1, short reqAge2, string examNotice, string examAddress, string contactPerson, string contactTelZ, string contactTel, string contactTelE, bool telShowFlag, string contactFaxZ, string contactFax, string contactFaxE, bool faxShowFlag, string email, bool emailShowFlag, byte emailCodeFlag, int addressP, int addressC, string address, string zipCode, short posState, string jobFunction_small, int deptID, bool geyn, int PosID) {
                        object[] results = this.Invoke("AddIssuedPosition", new object[] {
                                        posName,
                                        calling,
                                        candidatesNum,
                                        posType,
                                        endValidDate,
                                        posdescription,
                                        salary,
                                        degreeID,
                                        reqMarital,
                                        reqWorkyear,
                                        reqSex,
                                        regHometownP,
                                        regHometownC,
                                        jobLocation,
                                        jobLocation_P,
                                        jobLocation_C,
                                        reqAge1,
                                        reqAge2,
                                        examNotice,
                                        examAddress,
                                        contactPerson,
                                        contactTelZ,
                                        contactTel,
                                        contactTelE,
                                        telShowFlag,
                                        contactFaxZ,
                                        contactFax,
                                        contactFaxE,
                                        faxShowFlag,
                                        email,
                                        emailShowFlag,
                                        emailCodeFlag,
                                        addressP,
                                        addressC,
                                        address,
                                        zipCode,
                                        posState,
                                        jobFunction_small,
                                        deptID,
                                        geyn,
                                        PosID});
                        return ((int)(results[0]));
                }
                
                public void AddIssuedPositionAsync(string posName, short calling, int candidatesNum, short posType, string endValidDate, string posdescription, short salary, int degreeID, short reqMarital, short reqWorkyear, short reqSex, int regHometownP, int regHometownC, string jobLocation, string jobLocation_P, string jobLocation_C, short reqAge1, short reqAge2, string examNotice, string examAddress, string contactPerson, string contactTelZ, string contactTel, string contactTelE, bool telShowFlag, string contactFaxZ, string contactFax, string contactFaxE, bool faxShowFlag, string email, bool emailShowFlag, byte emailCodeFlag, int addressP, int addressC, string address, string zipCode, short posState, string jobFunction_small, int deptID, bool geyn, int PosID) {
                        this.AddIssuedPositionAsync(posName, calling, candidatesNum, posType, endValidDate, posdescription, salary, degreeID, reqMarital, reqWorkyear, reqSex, regHometownP, regHometownC, jobLocation, jobLocation_P, jobLocation_C, reqAge1, reqAge2, examNotice, examAddress, contactPerson, contactTelZ, contactTel, contactTelE, telShowFlag, contactFaxZ, contactFax, contactFaxE, faxShowFlag, email, emailShowFlag, emailCodeFlag, addressP, addressC, address, zipCode, posState, jobFunction_small, deptID, geyn, PosID, null);
                }
                
                public void AddIssuedPositionAsync(string posName, short calling, int candidatesNum, short posType, string endValidDate, string posdescription, short salary, int degreeID, short reqMarital, short reqWorkyear, short reqSex, int regHometownP, int regHometownC, string jobLocation, string jobLocation_P, string jobLocation_C, short reqAge1, short reqAge2, string examNotice, string examAddress, string contactPerson, string contactTelZ, string contactTel, string contactTelE, bool telShowFlag, string contactFaxZ, string contactFax, string contactFaxE, bool faxShowFlag, string email, bool emailShowFlag, byte emailCodeFlag, int addressP, int addressC, string address, string zipCode, short posState, string jobFunction_small, int deptID, bool geyn, int PosID, object userState) {
                        if ((this.AddIssuedPositionOperationCompleted == null)) {
                                this.AddIssuedPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddIssuedPositionOperationCompleted);
                        }
                        this.InvokeAsync("AddIssuedPosition", new object[] {
                                        posName,
                                        calling,
                                        candidatesNum,
                                        posType,
                                        endValidDate,
                                        posdescription,
                                        salary,
                                        degreeID,
                                        reqMarital,
                                        reqWorkyear,
                                        reqSex,
                                        regHometownP,
                                        regHometownC,
                                        jobLocation,
                                        jobLocation_P,
                                        jobLocation_C,
                                        reqAge1,
                                        reqAge2,
                                        examNotice,
                                        examAddress,
                                        contactPerson,
                                        contactTelZ,
                                        contactTel,
                                        contactTelE,
                                        telShowFlag,
                                        contactFaxZ,
                                        contactFax,
                                        contactFaxE,
                                        faxShowFlag,
                                        email,
                                        emailShowFlag,
                                        emailCodeFlag,
                                        addressP,
                                        addressC,
                                        address,
                                        zipCode,
                                        posState,
                                        jobFunction_small,
                                        deptID,
                                        geyn,
                                        PosID}, this.AddIssuedPositionOperationCompleted, userState);
                }
                
                private void OnAddIssuedPositionOperationCompleted(object arg) {
                        if ((this.AddIssuedPositionCompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.AddIssuedPositionCompleted(this, new AddIssuedPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/EditIssuedPosition", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public int EditIssuedPosition(string posName, short calling, int candidatesNum, short posType, string endValidDate, string posdescription, short salary, int degreeID, short reqMarital, short reqWorkyear, short reqSex, int regHometownP, int regHometownC, string jobLocation, string jobLocation_P, string jobLocation_C, short reqAge1, short reqAge2, string examNotice, string examAddress, string contactPerson, string contactTelZ, string contactTel, string contactTelE, bool telShowFlag, string contactFaxZ, string contactFax, string contactFaxE, bool faxShowFlag, string email, bool emailShowFlag, byte emailCodeFlag, int addressP, int addressC, string address, string zipCode, short posState, string jobFunction_small, int deptID, bool geyn, int PosID, int oldPosState) {
                        object[] results = this.Invoke("EditIssuedPosition", new object[] {
                                        posName,
                                        calling,
                                        candidatesNum,
                                        posType,
                                        endValidDate,
                                        posdescription,
                                        salary,
                                        degreeID,
                                        reqMarital,
                                        reqWorkyear,
                                        reqSex,
                                        regHometownP,
                                        regHometownC,
                                        jobLocation,
                                        jobLocation_P,
                                        jobLocation_C,
                                        reqAge1,
                                        reqAge2,
                                        examNotice,
                                        examAddress,
                                        contactPerson,
                                        contactTelZ,
                                        contactTel,
                                        contactTelE,
                                        telShowFlag,
                                        contactFaxZ,
                                        contactFax,
                                        contactFaxE,
                                        faxShowFlag,
                                        email,
                                        emailShowFlag,
                                        emailCodeFlag,
                                        addressP,
                                        addressC,
                                        address,
                                        zipCode,
                                        posState,
                                        jobFunction_small,
                                        deptID,
                                        geyn,
                                        PosID,
                                        oldPosState});
                        return ((int)(results[0]));
                }
                
                public void EditIssuedPositionAsync(string posName, short calling, int candidatesNum, short posType, string endValidDate, string posdescription, short salary, int degreeID, short reqMarital, short reqWorkyear, short reqSex, int regHometownP, int regHometownC, string jobLocation, string jobLocation_P, string jobLocation_C, short reqAge1, short reqAge2, string examNotice, string examAddress, string contactPerson, string contactTelZ, string contactTel, string contactTelE, bool telShowFlag, string contactFaxZ, string contactFax, string contactFaxE, bool faxShowFlag, string email, bool emailShowFlag, byte emailCodeFlag, int addressP, int addressC, string address, string zipCode, short posState, string jobFunction_small, int deptID, bool geyn, int PosID, int oldPosState) {
                        this.EditIssuedPositionAsync(posName, calling, candidatesNum, posType, endValidDate, posdescription, salary, degreeID, reqMarital, reqWorkyear, reqSex, regHometownP, regHometownC, jobLocation, jobLocation_P, jobLocation_C, reqAge1, reqAge2, examNotice, examAddress, contactPerson, contactTelZ, contactTel, contactTelE, telShowFlag, contactFaxZ, contactFax, contactFaxE, faxShowFlag, email, emailShowFlag, emailCodeFlag, addressP, addressC, address, zipCode, posState, jobFunction_small, deptID, geyn, PosID, oldPosState, null);
                }
                
                public void EditIssuedPositionAsync(string posName, short calling, int candidatesNum, short posType, string endValidDate, string posdescription, short salary, int degreeID, short reqMarital, short reqWorkyear, short reqSex, int regHometownP, int regHometownC, string jobLocation, string jobLocation_P, string jobLocation_C, short reqAge1, short reqAge2, string examNotice, string examAddress, string contactPerson, string contactTelZ, string contactTel, string contactTelE, bool telShowFlag, string contactFaxZ, string contactFax, string contactFaxE, bool faxShowFlag, string email, bool emailShowFlag, byte emailCodeFlag, int addressP, int addressC, string address, string zipCode, short posState, string jobFunction_small, int deptID, bool geyn, int PosID, int oldPosState, object userState) {
                        if ((this.EditIssuedPositionOperationCompleted == null)) {
                                this.EditIssuedPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditIssuedPositionOperationCompleted);
                        }
                        this.InvokeAsync("EditIssuedPosition", new object[] {
                                        posName,
                                        calling,
                                        candidatesNum,
                                        posType,
                                        endValidDate,
                                        posdescription,
                                        salary,
                                        degreeID,
                                        reqMarital,
                                        reqWorkyear,
                                        reqSex,
                                        regHometownP,
                                        regHometownC,
                                        jobLocation,
                                        jobLocation_P,
                                        jobLocation_C,
                                        reqAge1,
                                        reqAge2,
                                        examNotice,
                                        examAddress,
                                        contactPerson,
                                        contactTelZ,
                                        contactTel,
                                        contactTelE,
                                        telShowFlag,
                                        contactFaxZ,
                                        contactFax,
                                        contactFaxE,
                                        faxShowFlag,
                                        email,
                                        emailShowFlag,
                                        emailCodeFlag,
                                        addressP,
                                        addressC,
                                        address,
                                        zipCode,
                                        posState,
                                        jobFunction_small,
                                        deptID,
                                        geyn,
                                        PosID,
                                        oldPosState}, this.EditIssuedPositionOperationCompleted, userState);
                }
                
                private void OnEditIssuedPositionOperationCompleted(object arg) {
                        if ((this.EditIssuedPositionCompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.EditIssuedPositionCompleted(this, new EditIssuedPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/GetPositionCollectionIncludeGE", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public PositionListInfo[] GetPositionCollectionIncludeGE(string state) {
                        object[] results = this.Invoke("GetPositionCollectionIncludeGE", new object[] {
                                        state});
                        return ((PositionListInfo[])(results[0]));
                }
                
                public void GetPositionCollectionIncludeGEAsync(string state) {
                        this.GetPositionCollectionIncludeGEAsync(state, null);
                }
                
                public void GetPositionCollectionIncludeGEAsync(string state, object userState) {
                        if ((this.GetPositionCollectionIncludeGEOperationCompleted == null)) {
                                this.GetPositionCollectionIncludeGEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPositionCollectionIncludeGEOperationCompleted);
                        }
                        this.InvokeAsync("GetPositionCollectionIncludeGE", new object[] {
                                        state}, this.GetPositionCollectionIncludeGEOperationCompleted, userState);
                }
                
                private void OnGetPositionCollectionIncludeGEOperationCompleted(object arg) {
                        if ((this.GetPositionCollectionIncludeGECompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.GetPositionCollectionIncludeGECompleted(this, new GetPositionCollectionIncludeGECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/RefreshPosition", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public int RefreshPosition(string strPositionID) {
                        object[] results = this.Invoke("RefreshPosition", new object[] {
                                        strPositionID});
                        return ((int)(results[0]));
                }
                
                public void RefreshPositionAsync(string strPositionID) {
                        this.RefreshPositionAsync(strPositionID, null);
                }
                
                public void RefreshPositionAsync(string strPositionID, object userState) {
                        if ((this.RefreshPositionOperationCompleted == null)) {
                                this.RefreshPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshPositionOperationCompleted);
                        }
                        this.InvokeAsync("RefreshPosition", new object[] {
                                        strPositionID}, this.RefreshPositionOperationCompleted, userState);
                }
                
                private void OnRefreshPositionOperationCompleted(object arg) {
                        if ((this.RefreshPositionCompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.RefreshPositionCompleted(this, new RefreshPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/ActiveIssuedPosition", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public int ActiveIssuedPosition(string strPositionID, out string messageValue) {
                        object[] results = this.Invoke("ActiveIssuedPosition", new object[] {
                                        strPositionID});
                        messageValue = ((string)(results[1]));
                        return ((int)(results[0]));
                }
                
                public void ActiveIssuedPositionAsync(string strPositionID) {
                        this.ActiveIssuedPositionAsync(strPositionID, null);
                }
                
                public void ActiveIssuedPositionAsync(string strPositionID, object userState) {
                        if ((this.ActiveIssuedPositionOperationCompleted == null)) {
                                this.ActiveIssuedPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActiveIssuedPositionOperationCompleted);
                        }
                        this.InvokeAsync("ActiveIssuedPosition", new object[] {
                                        strPositionID}, this.ActiveIssuedPositionOperationCompleted, userState);
                }
                
                private void OnActiveIssuedPositionOperationCompleted(object arg) {
                        if ((this.ActiveIssuedPositionCompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.ActiveIssuedPositionCompleted(this, new ActiveIssuedPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/StopPosition", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public int StopPosition(string strPositionID) {
                        object[] results = this.Invoke("StopPosition", new object[] {
                                        strPositionID});
                        return ((int)(results[0]));
                }
                
                public void StopPositionAsync(string strPositionID) {
                        this.StopPositionAsync(strPositionID, null);
                }
                
                public void StopPositionAsync(string strPositionID, object userState) {
                        if ((this.StopPositionOperationCompleted == null)) {
                                this.StopPositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStopPositionOperationCompleted);
                        }
                        this.InvokeAsync("StopPosition", new object[] {
                                        strPositionID}, this.StopPositionOperationCompleted, userState);
                }
                
                private void OnStopPositionOperationCompleted(object arg) {
                        if ((this.StopPositionCompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.StopPositionCompleted(this, new StopPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                        }
                }
                
                [System.Web.Services.Protocols.SoapHeaderAttribute("AuthenticatedHeaderValue")]
                [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://software.draleren.cn/DeletePosition", RequestNamespace="http://software.draleren.cn/", ResponseNamespace="http://software.draleren.cn/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
                public int DeletePosition(string strPositionID) {
                        object[] results = this.Invoke("DeletePosition", new object[] {
                                        strPositionID});
                        return ((int)(results[0]));
                }
                
                public void DeletePositionAsync(string strPositionID) {
                        this.DeletePositionAsync(strPositionID, null);
                }
                
                public void DeletePositionAsync(string strPositionID, object userState) {
                        if ((this.DeletePositionOperationCompleted == null)) {
                                this.DeletePositionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePositionOperationCompleted);
                        }
                        this.InvokeAsync("DeletePosition", new object[] {
                                        strPositionID}, this.DeletePositionOperationCompleted, userState);
                }
                
                private void OnDeletePositionOperationCompleted(object arg) {
                        if ((this.DeletePositionCompleted != null)) {
                                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                                this.DeletePositionCompleted(this, new DeletePositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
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
        
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
        [System.SerializableAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://software.draleren.cn/")]
        public class PositionListInfo {
        }
}
