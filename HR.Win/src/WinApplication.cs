/*
 * Builds the XAF Windows application from the modules and security that InitializeComponent
 * registers.
 */
using DevExpress.ExpressApp.Win;

namespace HR.Win
{
    public partial class HRWindowsFormsApplication : WinApplication
    {
        public HRWindowsFormsApplication()
        {
            InitializeComponent();
        }
    }
}
