namespace HR.Win
{
    partial class HRWindowsFormsApplication
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.module1 = new DevExpress.ExpressApp.SystemModule.SystemModule();
            this.module3 = new HR.Module.HRModule();
            this.module4 = new HR.Module.Win.HRModuleWin();
            this.module5 = new DevExpress.ExpressApp.Objects.BusinessClassLibraryCustomizationModule();
            this.module6 = new DevExpress.ExpressApp.Reports.ReportsModule();
            this.authenticationStandard1 = new DevExpress.ExpressApp.Security.AuthenticationStandard(
                typeof(DevExpress.Persistent.BaseImpl.User), typeof(DevExpress.ExpressApp.Security.AuthenticationStandardLogonParameters));
            this.securityComplex1 = new DevExpress.ExpressApp.Security.SecurityComplex<DevExpress.Persistent.BaseImpl.User, DevExpress.Persistent.BaseImpl.Role>(this.authenticationStandard1);
            // 
            // HRWindowsFormsApplication
            // 
            this.ApplicationName = "HR";
            this.Modules.Add(this.module1);
            this.Modules.Add(this.module5);
            this.Modules.Add(this.module6);
            this.Modules.Add(this.module3);
            this.Modules.Add(this.module4);
            this.Security = this.securityComplex1;
        }

        #endregion

        private DevExpress.ExpressApp.SystemModule.SystemModule module1;
        private HR.Module.HRModule module3;
        private HR.Module.Win.HRModuleWin module4;
        private DevExpress.ExpressApp.Objects.BusinessClassLibraryCustomizationModule module5;
        private DevExpress.ExpressApp.Reports.ReportsModule module6;
        private DevExpress.ExpressApp.Security.AuthenticationStandard authenticationStandard1;
        private DevExpress.ExpressApp.Security.SecurityComplex<DevExpress.Persistent.BaseImpl.User, DevExpress.Persistent.BaseImpl.Role> securityComplex1;
    }
}
