/*
 * The Windows module: it requires the platform-neutral HRModule, and the framework finds this
 * assembly's controllers, property editors and Updater through it.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;

namespace HR.Module.Win
{
    public sealed class HRModuleWin : DevExpress.ExpressApp.ModuleBase
    {
        private System.ComponentModel.IContainer components;

        public HRModuleWin()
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

        private void InitializeComponent()
        {
            this.RequiredModuleTypes.Add(typeof(HR.Module.HRModule));
        }
    }
}
