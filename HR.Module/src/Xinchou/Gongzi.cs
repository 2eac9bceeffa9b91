/*
 * Persistent monthly payroll record for one employee. Entered pay items and deductions are stored
 * fields. The totals are PersistentAlias expressions that XPO evaluates over those fields and the
 * aggregated detail collections: attendance deduction, social-insurance deduction, other
 * allowances and deductions, gross pay, total deductions, net pay and taxable income. A new record
 * gets a generated number and the current time as its billing date. Every save first recomputes
 * income tax from the employee's salary account and the tax brackets, and that tax then feeds the
 * deduction total and the net pay.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;

namespace HR.Module.Xinchou {
    /// <summary>
    /// 工资计算
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "工资计算")]
    [NavigationItem("工资管理")]
    [DefaultProperty("NO")]
    public class Gongzi : BaseObject {
        public Gongzi(Session session) : base(session) { }


        public override void AfterConstruction() {
            // Runs only when the object is first created, not when it is loaded, so an existing
            // record keeps its number; FafangRiqi stays unset here, which leaves FafangNianyue
            // empty until it is filled.
            base.AfterConstruction();
            this.NO = GetNextNumber();
            // JifeiRiqi starts at the creation moment, date and time both.
            this.JifeiRiqi = DateTime.Now;
        }



        /// <summary>
        /// 保存时
        /// </summary>
        protected override void OnSaving() {
            // Tax is set before base.OnSaving so the recomputed Suodeshui is written in the same
            // save; this also overwrites any hand-entered tax whenever a bracket is found.
            JisuanGerenSuodeshui();
            base.OnSaving();
        }


        /// <summary>
        /// Builds numbers from GZ, the current date as yyyyMMdd and a four-digit daily sequence. It
        /// takes the highest number stored for today, raises it to any higher one among this
        /// session's unsaved records, and adds one; if there is no number yet today, the sequence
        /// starts at 0001.
        /// </summary>
        public string GetNextNumber() {

            string prefix = "GZ";
            string maxNo = "";
            string newNo = "";

            string sDateTime = DateTime.Now.ToString("yyyyMMdd");
            string numberLike = prefix + sDateTime + "%";

            // Max over NO LIKE GZ plus today's date finds today's highest stored number; the
            // empty-string concatenation turns a null result (no rows) into an empty string.
            maxNo = Session.Evaluate<Gongzi>(CriteriaOperator.Parse("Max([NO])"), CriteriaOperator.Parse("[NO] LIKE ?", numberLike)) + "";
            // Evaluate reads the stored records; records of this session not yet saved take numbers too.
            foreach (object o in Session.GetObjectsToSave()) {
                Gongzi g = o as Gongzi;
                // Ordinal comparison suffices because numbers generated here for one day share one
                // prefix and one length, so string order matches numeric order.
                if (g != null && g.NO != null && g.NO.StartsWith(prefix + sDateTime) && string.CompareOrdinal(g.NO, maxNo) > 0) maxNo = g.NO;
            }
            if (maxNo == "")
            {
                newNo = sDateTime + "0001";
            }
            else
            {
                // Strips GZ and increments the remaining date-plus-sequence as one long, e.g. GZ,
                // date, 0007 becomes date, 0008, and GZ is put back below.
                newNo = (Convert.ToInt64(maxNo.Replace(prefix, "")) + 1).ToString();
            }
            return prefix + newNo;
        }

        /// <summary>
        /// 编号
        /// </summary>
        [CustomAttribute("Caption", "编号")]
        public string NO {
            get {
                return GetPropertyValue<string>("NO");
            }
            set {
                SetPropertyValue<string>("NO", value);
            }
        }

        /// <summary>
        /// 员工
        /// </summary>
        [CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong {
            get {
                return GetPropertyValue<Yuangong>("Yuangong");
            }
            set {
                SetPropertyValue<Yuangong>("Yuangong", value);
            }
        }

        /// <summary>
        /// 发放年月
        /// </summary>
        [CustomAttribute("Caption", "发放年月")]
        public string FafangNianyue {
            get {
                string yueResult = "";
                // An unset FafangRiqi yields an empty string instead of the MinValue year and
                // month.
                if (FafangRiqi > DateTime.MinValue) {
                    yueResult = FafangRiqi.ToString("yyyy年MM月");
                }
                return yueResult;
            }
        }

        /// <summary>
        /// 发放日期
        /// </summary>
        [CustomAttribute("Caption", "发放日期")]
        [Browsable(false)]
        public DateTime FafangRiqi {
            // Hidden from the UI but used by the monthly salary report parameter to select records
            // paid within a month.
            get {
                return GetPropertyValue<DateTime>("FafangRiqi");
            }
            set {
                SetPropertyValue<DateTime>("FafangRiqi", value);
            }

        }

        /// <summary>
        /// 计费日期
        /// </summary>
        [CustomAttribute("Caption", "计费日期")]
        public DateTime JifeiRiqi {
            get {
                return GetPropertyValue<DateTime>("JifeiRiqi");
            }
            set {
                SetPropertyValue<DateTime>("JifeiRiqi", value);
            }
        }

        #region 工资项目

        /// <summary>
        /// 岗位工资【应发】
        /// </summary>
        [CustomAttribute("Caption", "基本工资")]
        public decimal GangweiGongzi {
            get {
                return GetPropertyValue<decimal>("GangweiGongzi");
            }
            set {
                SetPropertyValue<decimal>("GangweiGongzi", value);
            }
        }

        /// <summary>
        /// 岗位津贴【应发】
        /// </summary>
        [CustomAttribute("Caption", "岗位津贴")]
        public decimal GangweiJintie {
            get {
                return GetPropertyValue<decimal>("GangweiJintie");
            }
            set {
                SetPropertyValue<decimal>("GangweiJintie", value);
            }
        }

        /// <summary>
        /// 绩效奖金【应发】
        /// </summary>
        [CustomAttribute("Caption", "绩效奖金")]
        public decimal Jixiaojiangjin {
            get {
                return GetPropertyValue<decimal>("Jixiaojiangjin");
            }
            set {
                SetPropertyValue<decimal>("Jixiaojiangjin", value);
            }
        }

        /// <summary>
        /// 级别工资【应发】
        /// </summary>
        [CustomAttribute("Caption", "级别工资")]
        public decimal JibieGongzi {
            get {
                return GetPropertyValue<decimal>("JibieGongzi");
            }
            set {
                SetPropertyValue<decimal>("JibieGongzi", value);
            }
        }

        /// <summary>
        /// 工龄工资【应发】
        /// </summary>
        [CustomAttribute("Caption", "工龄工资")]
        public decimal GonglingGongzi {
            get {
                return GetPropertyValue<decimal>("GonglingGongzi");
            }
            set {
                SetPropertyValue<decimal>("GonglingGongzi", value);
            }
        }

        /// <summary>
        /// 学历津贴【应发】
        /// </summary>
        [CustomAttribute("Caption", "学历津贴")]
        public decimal XueliJintie {
            get {
                return GetPropertyValue<decimal>("XueliJintie");
            }
            set {
                SetPropertyValue<decimal>("XueliJintie", value);
            }
        }

        /// <summary>
        /// 迟到扣款【应扣】
        /// </summary>
        [CustomAttribute("Caption", "迟到扣款")]
        public decimal ChidaoKoukuan {
            get {
                return GetPropertyValue<decimal>("ChidaoKoukuan");
            }
            set {
                SetPropertyValue<decimal>("ChidaoKoukuan", value);
            }
        }

        /// <summary>
        /// 请假扣款【应扣】
        /// </summary>
        [CustomAttribute("Caption", "请假扣款")]
        public decimal QingjiaKoukuan {
            get {
                return GetPropertyValue<decimal>("QingjiaKoukuan");
            }
            set {
                SetPropertyValue<decimal>("QingjiaKoukuan", value);
            }
        }

        /// <summary>
        /// 旷工扣款【应扣】
        /// </summary>
        [CustomAttribute("Caption", "旷工扣款")]
        public decimal KuangongKoukuan {
            get {
                return GetPropertyValue<decimal>("KuangongKoukuan");
            }
            set {
                SetPropertyValue<decimal>("KuangongKoukuan", value);
            }
        }

        /// <summary>
        /// 加班奖金【应发】
        /// </summary>
        [CustomAttribute("Caption", "加班奖金")]
        public decimal JiabanJiangjin {
            get {
                return GetPropertyValue<decimal>("JiabanJiangjin");
            }
            set {
                SetPropertyValue<decimal>("JiabanJiangjin", value);
            }
        }

        /// <summary>
        /// 个人所得税【应扣】
        /// </summary>
        [CustomAttribute("Caption", "个人所得税")]
        public decimal Suodeshui {
            get {
                return GetPropertyValue<decimal>("Suodeshui");
            }
            set {
                SetPropertyValue<decimal>("Suodeshui", value);
            }
        }

        /// <summary>
        /// 考勤扣款
        /// </summary>
        [CustomAttribute("Caption", "考勤扣款")]
        [PersistentAlias("ChidaoKoukuan + QingjiaKoukuan + KuangongKoukuan")]
        public decimal KaoqinKoukuan {
            get {
                // Sum of the late, leave and absence deductions, read through EvaluateAlias of the
                // alias above.
                return Convert.ToDecimal(EvaluateAlias("KaoqinKoukuan"));
            }
        }

        /// <summary>
        /// 社保扣款
        /// </summary>
        [CustomAttribute("Caption", "社保扣款")]
        [PersistentAlias("BaoxianZhifuMX[].Sum(GerenJine)")]
        public decimal ShebaoKoukuan {
            get {
                // Sums GerenJine over every BaoxianZhifuMX detail line; Convert.ToDecimal maps a
                // null evaluation result to 0.
                return Convert.ToDecimal(EvaluateAlias("ShebaoKoukuan"));
            }
        }

        /// <summary>
        /// 业绩提成
        /// </summary>
        [CustomAttribute("Caption", "业绩提成")]
        public decimal YejiTicheng {
            get {
                return GetPropertyValue<decimal>("YejiTicheng");
            }
            set {
                SetPropertyValue<decimal>("YejiTicheng", value);
            }

        }

        /// <summary>
        /// 计件工资
        /// </summary>
        [CustomAttribute("Caption", "计件工资")]
        public decimal JijianGongzi {
            get {
                return GetPropertyValue<decimal>("JijianGongzi");
            }
            set {
                SetPropertyValue<decimal>("JijianGongzi", value);
            }
        }

        /// <summary>
        /// 其它补贴
        /// </summary>
        [CustomAttribute("Caption", "其它补贴")]
        [PersistentAlias("GongziButieMX[].Sum(Amount)")]
        public decimal QitaButie {
            get {
                // Sum of Amount over all GongziButieMX lines; these extra allowances count toward
                // the gross total.
                return Convert.ToDecimal(EvaluateAlias("QitaButie"));
            }
        }

        /// <summary>
        /// 其它扣除
        /// </summary>
        [CustomAttribute("Caption", "其它扣除")]
        [PersistentAlias("GongziKouchuMX[].Sum(Amount)")]
        public decimal QitaKouchu {
            get {
                // Sum of Amount over all GongziKouchuMX lines; these count toward total deductions
                // and lower taxable income.
                return Convert.ToDecimal(EvaluateAlias("QitaKouchu"));
            }
        }


        /// <summary>
        /// 应发合计
        /// </summary>
        [CustomAttribute("Caption", "应发合计")]
        [PersistentAlias("GangweiGongzi+GangweiJintie+JibieGongzi+GonglingGongzi+XueliJintie+Jixiaojiangjin+QitaButie+YejiTicheng+JijianGongzi+JiabanJiangjin")]
        [ImmediatePostData]
        public decimal YingfaHeji {
            get {
                // Gross pay: the six fixed pay items plus overtime bonus, commission, piece-rate
                // pay and the allowance lines.
                return Convert.ToDecimal(EvaluateAlias("YingfaHeji"));
            }
        }


        /// <summary>
        /// 应扣合计
        /// </summary>
        [CustomAttribute("Caption", "应扣合计")]
        [PersistentAlias("KaoqinKoukuan+ShebaoKoukuan+Suodeshui+QitaKouchu")]
        [ImmediatePostData]
        public decimal YingkouHeji {
            get {
                // Total deductions include the stored Suodeshui, so a stale tax value affects this
                // total and ShijiYingfa until the next save recomputes it.
                return Convert.ToDecimal(EvaluateAlias("YingkouHeji"));
            }
        }

        /// <summary>
        /// 实际应发
        /// </summary>
        [CustomAttribute("Caption", "实际应发")]
        [PersistentAlias("YingfaHeji-YingkouHeji")]
        [ImmediatePostData]
        public decimal ShijiYingfa {
            get {
                // Net pay, e.g. gross 8000 with deductions 1200 gives 6800.
                return Convert.ToDecimal(EvaluateAlias("ShijiYingfa"));
            }
        }

        #endregion

        #region 工资项目明细

        /// <summary>
        /// 补贴
        /// </summary>
        [CustomAttribute("Caption", "补贴")]
        [Association("FK_Gongzi_GongziButieMX", typeof(GongziButie)), Aggregated]
        public XPCollection<GongziButie> GongziButieMX {
            get {
                // Aggregated: detail lines belong to this record and are deleted and saved with
                // it.
                return GetCollection<GongziButie>("GongziButieMX");
            }
        }

        /// <summary>
        /// 扣除
        /// </summary>
        [CustomAttribute("Caption", "扣除")]
        [Association("FK_Gongzi_GongziKouchuMX", typeof(GongziKouchu)), Aggregated]
        public XPCollection<GongziKouchu> GongziKouchuMX {
            get {
                return GetCollection<GongziKouchu>("GongziKouchuMX");
            }
        }


        #endregion

        #region 社保和个人所得税

        /// <summary>
        /// 保险支付
        /// </summary>
        [CustomAttribute("Caption", "保险支付")]
        [Association("FK_Gongzi_BaoxianZhifuMX", typeof(BaoxianZhifu)), Aggregated]
        public XPCollection<BaoxianZhifu> BaoxianZhifuMX {
            get { return GetCollection<BaoxianZhifu>("BaoxianZhifuMX"); }
        }

        /// <summary>
        /// 个人所得
        /// </summary>
        [PersistentAlias("YingfaHeji-(KaoqinKoukuan+ShebaoKoukuan+QitaKouchu)")]
        [Browsable(false)]
        public decimal GerenSuode {
            get {
                // Taxable income is gross pay minus attendance, social-insurance and other
                // deductions; tax itself is left out because JisuanGerenSuodeshui derives the tax
                // from this value.
                return Convert.ToDecimal(EvaluateAlias("GerenSuode"));
            }
        }

        /// <summary>
        /// 计算个人所得税
        /// </summary>
        public void JisuanGerenSuodeshui() {
            // Finds the employee's salary account; without one, Suodeshui is left unchanged.
            GongziZhangtao zhangtao = Session.FindObject<GongziZhangtao>(CriteriaOperator.Parse("Yuangong = ?", Yuangong));
            if (zhangtao != null) {
                // When ShijiJishui is false, the fixed JishuiGongzi from the account is taxed;
                // when true, this record's GerenSuode above the KoushuiQizhengdian threshold is
                // taxed.
                if (!zhangtao.ShijiJishui) {
                    if (zhangtao.JishuiGongzi > 0) {
                        // Picks the bracket where Qishi <= income < Jiezhi; tax is income times
                        // Baifenbi percent minus the bracket's Amount, e.g. 5000 at 10 with Amount
                        // 105 gives 500 - 105 = 395. No matching bracket leaves Suodeshui
                        // unchanged.
                        ShuiLv shuilv = Session.FindObject<ShuiLv>(CriteriaOperator.Parse("Qishi <= ? AND Jiezhi > ? ", zhangtao.JishuiGongzi, zhangtao.JishuiGongzi));
                        if (shuilv != null) {
                            this.Suodeshui = zhangtao.JishuiGongzi * shuilv.Baifenbi * 0.01M - shuilv.Amount;
                        }
                    } else {
                        // A zero or negative fixed taxable wage means no tax.
                        this.Suodeshui = 0;
                    }
                } else {
                    // The first KoushuiQizhengdian found, with null criteria, supplies the
                    // threshold; if there is none, Suodeshui is left unchanged.
                    HR.Module.Info.KoushuiQizhengdian qizheng = Session.FindObject<HR.Module.Info.KoushuiQizhengdian>(null);
                    if (qizheng != null) {
                        // Income at or below the threshold gives zero tax, e.g. GerenSuode 4000
                        // with a threshold of 5000.
                        if ((this.GerenSuode - qizheng.Amount) > 0) {
                            // Same bracket lookup and formula as the fixed case, applied to income
                            // above the threshold, e.g. 9000 with a threshold of 5000 taxes 4000.
                            ShuiLv shuilv = Session.FindObject<ShuiLv>(CriteriaOperator.Parse("Qishi <= ? AND Jiezhi > ? ", (this.GerenSuode - qizheng.Amount), (this.GerenSuode - qizheng.Amount)));
                            if (shuilv != null) {
                                this.Suodeshui = (this.GerenSuode - qizheng.Amount) * shuilv.Baifenbi * 0.01M - shuilv.Amount;
                            }
                        } else {
                            this.Suodeshui = 0;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
