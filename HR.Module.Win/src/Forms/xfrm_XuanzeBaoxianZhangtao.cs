/*
 * Lets the user choose a social-insurance account set, an enrolment date and an enrolment status,
 * and hands them back through public properties. The caller must assign os before the form loads,
 * because Load fills both lookups from it. OK checks the three inputs in a fixed order and flags
 * only the first missing one. Only when all three are present does it resolve the chosen Oids back
 * to objects through os and close with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using HR.Module.Info;
using HR.Module.Renshi;

using DevExpress.Xpo;
using DevExpress.Data.Filtering;


namespace HR.Module.Win.Forms
{
    public partial class xfrm_XuanzeBaoxianZhangtao : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// 缴纳社保起始日期
        /// </summary>
        DateTime startpaymentdate;

        public xfrm_XuanzeBaoxianZhangtao ()
        {
            InitializeComponent();
        }
        #region 访问器
        /// <summary>
        /// 获取参保日期
        /// </summary>
        public DateTime CanbaoRiqi
        {
            // Holds default(DateTime) until OK succeeds.
            get { return startpaymentdate; }
            set { startpaymentdate = value; }
        }
        /// <summary>
        /// 获取社保账套
        /// </summary>
        BaoxianZhangtao zhangtao;
        /// <summary>
        /// Stays null unless OK succeeds.
        /// </summary>
        public BaoxianZhangtao Zhangtao
        {
            get { return zhangtao; }
            set { zhangtao = value; }
        }
        /// <summary>
        /// 获取参保状态
        /// </summary>
        CanbaoZhuangtai zhuangtai;
        public CanbaoZhuangtai Zhuangtai
        {
            get { return zhuangtai; }
            set { zhuangtai = value; }
        }

        #endregion      

        #region 事件处理
        /// <summary>
        /// 窗体加载时，加载富余信息
        /// </summary>
        private void xfrm_XuanzeBaoxianZhangtao_Load (object sender, EventArgs e)
        {
            IList<BaoxianZhangtao> zhangtaos = os.GetObjects<BaoxianZhangtao>();
            // With no account sets the lookup keeps no data source, so nothing can be picked and
            // OK keeps flagging it.
            if (zhangtaos != null && zhangtaos.Count > 0)
            {
                lookup_Zhangtao.Properties.DataSource = zhangtaos;
                // The editor's value is the Oid, so btn_OK_Click has to look the object up again.
                lookup_Zhangtao.Properties.ValueMember = "Oid";
                lookup_Zhangtao.Properties.DisplayMember = "Name";
                lookup_Zhangtao.Properties.ShowHeader = false;
                lookup_Zhangtao.Properties.ShowFooter = false;
            }
            IList<CanbaoZhuangtai> zhuangtais = os.GetObjects<CanbaoZhuangtai>();
            if (zhuangtais != null && zhuangtais.Count > 0)
            {
                lookup_Zhuangtai.Properties.DataSource = zhuangtais;
                lookup_Zhuangtai.Properties.ValueMember = "Oid";
                lookup_Zhuangtai.Properties.DisplayMember = "Name";
                lookup_Zhuangtai.Properties.ShowHeader = false;
                lookup_Zhuangtai.Properties.ShowFooter = false;
            }

            // The date defaults to the current day, so the date check only fires if the user
            // clears it.
            date_CanbaoRiqi.DateTime = DateTime.Now;
        }
        /// <summary>
        /// 按钮--取消
        /// </summary>
        private void btn_Cancel_Click (object sender, EventArgs e)
        {
            // The properties are left unset, so callers should read them only after
            // DialogResult.OK.
            this.Close();
        }
        /// <summary>
        /// 按钮--确定，判断输入的信息是否有效
        /// </summary>
        private void btn_OK_Click (object sender, EventArgs e)
        {
            // Appending "" turns a null EditValue into an empty string, so null and empty are
            // caught by one test.
            if (string.IsNullOrEmpty(lookup_Zhangtao.EditValue + ""))
            {
                dxErrorProvider1.SetError(lookup_Zhangtao, "请选择参保账套");
            }
            else if (date_CanbaoRiqi.DateTime == DateTime.MinValue)
            {
                // DateTime.MinValue is taken to mean no date was chosen.
                dxErrorProvider1.SetError(date_CanbaoRiqi, "请选择参保日期");
            }
            else if (string.IsNullOrEmpty(lookup_Zhuangtai.EditValue + ""))
            {
                dxErrorProvider1.SetError(lookup_Zhuangtai, "请选择参保状态");
            }
            else
            {
                //获取参保账套
                Zhangtao = os.FindObject<BaoxianZhangtao>(CriteriaOperator.Parse("Oid = ?", lookup_Zhangtao.EditValue));
                // Drops the time part, so 14:30 on a day is stored as that day's midnight.
                CanbaoRiqi = date_CanbaoRiqi.DateTime.Date;
                //获取参保状态
                Zhuangtai = os.FindObject<CanbaoZhuangtai>(CriteriaOperator.Parse("Oid = ?", lookup_Zhuangtai.EditValue));
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion

        
    }
}
