/*
 * Declares the application module, which registers the two framework modules it depends on when
 * constructed and disposes its component container when disposed.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;

namespace HR.Module
{
    // For more typical usage scenarios, be sure to check out http://devexpress.com/xaf
    public sealed class HRModule : DevExpress.ExpressApp.ModuleBase
    {
        private System.ComponentModel.IContainer components;

        public HRModule()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs from the constructor, so both dependencies are listed as soon as the module object
        /// exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.SystemModule.SystemModule));
            this.RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.Objects.BusinessClassLibraryCustomizationModule));
        }
    }
}
