/*
 * Asks for the one day whose attendance results are to be computed and hands it back through
 * Date (time part dropped); the caller should read it only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_JisuanKaoqinJieguoByDay : XtraForm
    {
        public xfrm_JisuanKaoqinJieguoByDay()
        {
            InitializeComponent();
        }

        private DateTime _Date;
        public DateTime Date
        {
            get { return _Date; }
            private set { _Date = value; }
        }

        private void xfrm_JisuanKaoqinJieguoByDay_Load(object sender, EventArgs e)
        {
            date_KaoqinRiqi.DateTime = DateTime.Now.Date;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (date_KaoqinRiqi.DateTime == DateTime.MinValue)
            {
                dxErrorProvider1.SetError(date_KaoqinRiqi, "请选择考勤日期");
                return;
            }
            Date = date_KaoqinRiqi.DateTime.Date;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
