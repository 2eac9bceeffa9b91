namespace HR.Module.Win.Controller
{
    partial class Grid_ViewController
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Activated += new System.EventHandler(this.Grid_ViewController_Activated);
        }
    }
}
