/*
 * User control exposing a publish button, a tips label, a direct-open checkbox and an Application
 * property for outside code to drive.
 */
using System;
using DevExpress.XtraEditors;

namespace HR.Module.Win.UserControls
{
    public partial class xuc_FabuZhaopin : XtraUserControl
    {
        public xuc_FabuZhaopin()
        {
            InitializeComponent();
        }

        private void xuc_FabuZhaopin_Load(object sender, EventArgs e)
        {
        }
    }
}
