/*
 * Asks for the date range of the résumés to import from the recruitment service and hands it back
 * through FromDate and ToDate, ToDate covering the whole end day. The caller sets leixing first; it
 * only names the résumé kind in the title. Read the dates only after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HR.Module.Melviria;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_DaoruMelviriaJianliByTime : XtraForm
    {
        public xfrm_DaoruMelviriaJianliByTime()
        {
            InitializeComponent();
        }

        public MelviriaJianliLeixing leixing;

        private DateTime _FromDate;
        public DateTime FromDate
        {
            get { return _FromDate; }
            private set { _FromDate = value; }
        }

        private DateTime _ToDate;
        public DateTime ToDate
        {
            get { return _ToDate; }
            private set { _ToDate = value; }
        }

        private void xfrm_DaoruMelviriaJianliByTime_Load(object sender, EventArgs e)
        {
            switch (leixing)
            {
                case MelviriaJianliLeixing.YingpinJianli:
                    this.Text = "导入应聘简历";
                    break;
                case MelviriaJianliLeixing.XiazaiJianli:
                    this.Text = "导入下载简历";
                    break;
                case MelviriaJianliLeixing.TuijianJianli:
                    this.Text = "导入推荐简历";
                    break;
            }
            date_FromDate.DateTime = DateTime.Now.Date.AddMonths(-1);
            date_ToDate.DateTime = DateTime.Now.Date;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            dxErrorProvider1.ClearErrors();
            if (date_FromDate.DateTime == DateTime.MinValue)
            {
                dxErrorProvider1.SetError(date_FromDate, "请选择开始日期");
                return;
            }
            if (date_ToDate.DateTime == DateTime.MinValue)
            {
                dxErrorProvider1.SetError(date_ToDate, "请选择截止日期");
                return;
            }
            if (date_ToDate.DateTime.Date < date_FromDate.DateTime.Date)
            {
                dxErrorProvider1.SetError(date_ToDate, "截止日期应大于或等于开始日期");
                return;
            }
            FromDate = date_FromDate.DateTime.Date;
            ToDate = date_ToDate.DateTime.Date.AddDays(1).AddSeconds(-1);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
