/*
 * Asks for the pay month before the payroll run and hands it back through CalcDate as the first
 * day of that month; the caller should read it only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_JisuanGongziXuanxiang : XtraForm
    {
        public xfrm_JisuanGongziXuanxiang()
        {
            InitializeComponent();
        }

        private DateTime _CalcDate;
        public DateTime CalcDate
        {
            get { return _CalcDate; }
            private set { _CalcDate = value; }
        }

        private void xfrm_JisuanGongziXuanxiang_Load(object sender, EventArgs e)
        {
            date_GongziYuefen.DateTime = Utils.GetFirstDateOfMonth(DateTime.Now);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (date_GongziYuefen.DateTime == DateTime.MinValue)
            {
                dxErrorProvider1.SetError(date_GongziYuefen, "请选择工资月份");
                return;
            }
            // Any day of the month stands for the whole month.
            CalcDate = Utils.GetFirstDateOfMonth(date_GongziYuefen.DateTime.Date);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
