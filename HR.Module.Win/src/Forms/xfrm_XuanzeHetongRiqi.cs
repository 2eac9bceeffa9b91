/*
 * Shows a modal dialog that collects contract settings: term type, start and end dates, contract
 * years, a status record and an auto-update flag. The caller must assign os before the form loads,
 * because Load fills the status lookup from it. The term combo's change handler sets QixianLeixing
 * and turns the end-date editor on or off. The OK handler then checks the inputs in order and
 * stops at the first failure. Only when every check passes does it copy the values into the public
 * properties and close with DialogResult.OK, so callers should read them only after that result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using HR.Module.Renshi;
using DevExpress.Data.Filtering;
using HR.Module.Info;

namespace HR.Module.Win.Forms
{
    public partial class xfrm_XuanzeHetongRiqi : DevExpress.XtraEditors.XtraForm
    {
        public xfrm_XuanzeHetongRiqi()
        {
            InitializeComponent();
        }

        private DateTime _BeginDate;
        public DateTime BeginDate
        {
            get { return _BeginDate; }
            // Written only by the OK handler, so the value is DateTime's default until the dialog
            // is confirmed.
            private set { _BeginDate = value; }
        }

        private DateTime _EndDate;
        public DateTime EndDate
        {
            get { return _EndDate; }
            private set { _EndDate = value; }
        }

        /// <summary>
        /// Must be set before the form is shown; Load and the OK handler both query it, and a null
        /// value would throw.
        /// </summary>
        public DevExpress.ExpressApp.ObjectSpace os;


        private QixianLeixing qixianLeixing;
        public QixianLeixing QixianLeixing
        {
            get { return qixianLeixing; }
            set { qixianLeixing = value; }
        }

        private bool gengxinYuangong;
        /// <summary>
        /// 是否自动更新员工资料
        /// </summary>
        public bool GengxinYuangong
        {
            get { return gengxinYuangong; }
            set { gengxinYuangong = value; }
        }

        private XieYiZhuangtai xieYiZhuangtai;
        public XieYiZhuangtai XieYiZhuangtai
        {
            get { return xieYiZhuangtai; }
            set { xieYiZhuangtai = value; }
        }

        private int nianxian;
        public int Nianxian
        {
            get { return nianxian; }
            set { nianxian = value; }
        }

        private void simpleButton_OK_Click(object sender, EventArgs e)
        {
            // The checks run in order and stop at the first failure, so only one error marker is
            // set per click.
            if (string.IsNullOrEmpty(cmb_QixianLeixing.Text))
            {
                dxErrorProvider1.SetError(cmb_QixianLeixing, "请选择期限类型");
                return;
            }
            // An empty date editor reports DateTime.MinValue, which is treated as no date.
            if (dateEdit_Begin.DateTime == DateTime.MinValue)
            {
                dxErrorProvider1.SetError(dateEdit_Begin, "请选择合同开始日期");
                return;
            }
            if (QixianLeixing == QixianLeixing.固定期限 && dateEdit_End.DateTime == DateTime.MinValue)
            {
                dxErrorProvider1.SetError(dateEdit_End, "请选择合同结束日期");
                return;
            }
            // Applies only when an end date exists. Both sides are cut to .Date, so an end on the
            // same day as the start is rejected even if its hour is later.
            if (dateEdit_End.DateTime.Date > DateTime.MinValue && dateEdit_End.DateTime.Date <= dateEdit_Begin.DateTime.Date)
            {
                dxErrorProvider1.SetError(dateEdit_End, "合同结束日期应大于合同开始日期");
                return;
            }
            // Appending an empty string turns a null EditValue into "" so the emptiness test
            // works.
            if (string.IsNullOrEmpty(lookUp_Zhuangtai.EditValue + ""))
            {
                dxErrorProvider1.SetError(lookUp_Zhuangtai, "请设定状态");
                return;
            }

            this.BeginDate = dateEdit_Begin.DateTime;
            this.EndDate = dateEdit_End.DateTime;
            // Convert.ToInt32 rounds the spin's decimal to the nearest even integer, so 2.5
            // becomes 2 and 3.5 becomes 4.
            this.Nianxian = Convert.ToInt32(spin_NianXian.EditValue);
            this.GengxinYuangong = chk_GengxinYuangong.Checked;
            // Resolves the chosen Oid back to the status object in the same object space the
            // lookup was filled from.
            this.XieYiZhuangtai = os.FindObject<XieYiZhuangtai>(CriteriaOperator.Parse("Oid = ?", lookUp_Zhuangtai.EditValue));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cmb_QixianLeixing_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedText = this.cmb_QixianLeixing.Text;
            // Clearing and disabling first means switching away from the fixed term drops any end
            // date already entered; only the fixed-term case turns the editor back on.
            dateEdit_End.Enabled = false;
            dateEdit_End.EditValue = null;
            switch (selectedText)
            {
                case "有固定期限":
                    this.QixianLeixing = QixianLeixing.固定期限;
                    dateEdit_End.Enabled = true;
                    break;
                case "无固定期限":
                    this.QixianLeixing = QixianLeixing.无固定期限;
                    dateEdit_End.Enabled = false;
                    break;
                case "以完成特定任务为期限":
                    this.QixianLeixing = QixianLeixing.期限以完成特定任务为准;
                    dateEdit_End.Enabled = false;
                    break;
                default:
                    break;                
            }
        }

        private void xfrm_XuanzeHetongRiqi_Load(object sender, EventArgs e)
        {
            IList<XieYiZhuangtai> list = os.GetObjects<XieYiZhuangtai>();
            // If no statuses exist, the lookup gets no data source and the status check in the OK
            // handler can never pass.
            if (list != null && list.Count > 0)
            {
                lookUp_Zhuangtai.Properties.DataSource = list;
                lookUp_Zhuangtai.Properties.ValueMember = "Oid";
                lookUp_Zhuangtai.Properties.DisplayMember = "Name";
                lookUp_Zhuangtai.Properties.ShowHeader = false;
                lookUp_Zhuangtai.Properties.ShowFooter = false;
            }
            chk_GengxinYuangong.Checked = true;
        }

        private void simpleButton_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
