/*
 * Holds the settings for one time-clock device together with the attendance rules tied to it.
 * These include the device model, machine number, IP and port or serial port and baud rate,
 * password, absence thresholds, penalty factor, monthly late allowance, and a child table of
 * lateness fine ranges. Many flags, such as whether corrections or overtime need review, are
 * hidden from the generated views yet still stored. Nothing in this class reads these values; they
 * are plain persistent fields.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "考勤设置")]
    public class KaoqinShezhi : BaseObject
    {
        public KaoqinShezhi(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// PropertyEditorType names an editor by its full type name as a string. Renaming that
        /// editor class without updating this string breaks the link between property and editor.
        /// </summary>
        [CustomAttribute("Caption", "设备型号"), CustomAttribute("PropertyEditorType", "HR.Module.Win.EditorEx.Kaoqinzhong_ShebeiXignhaoComboBoxPropertyEditor")]
        public string ShebeiXignhao
        {
            get { return GetPropertyValue<string>("ShebeiXignhao"); }
            set { SetPropertyValue("ShebeiXignhao", value); }
        }
        [CustomAttribute("Caption", "机器号")]
        public string Jiqihao
        {
            get { return GetPropertyValue<string>("Jiqihao"); }
            set { SetPropertyValue("Jiqihao", value); }
        }
        /// <summary>
        /// This uses the same string-based editor link as the device model, and the chosen value is
        /// kept as plain text.
        /// </summary>
        [CustomAttribute("Caption", "通讯方式"), CustomAttribute("PropertyEditorType", "HR.Module.Win.EditorEx.TongxunFangshiComboBoxPropertyEditor")]
        public string TongxunFangshi
        {
            get { return GetPropertyValue<string>("TongxunFangshi"); }
            set { SetPropertyValue("TongxunFangshi", value); }
        }
        /// <summary>
        /// The value is kept as a string, and any format rules come only from the named editor.
        /// </summary>
        [CustomAttribute("Caption", "IP地址"), CustomAttribute("PropertyEditorType", "HR.Module.Win.EditorEx.IPPropertyEditor")]
        public string IP
        {
            get { return GetPropertyValue<string>("IP"); }
            set { SetPropertyValue("IP", value); }
        }

        /// <summary>
        /// PredefinedValues is a semicolon-separated list offered as choices, here five serial port
        /// names.
        /// </summary>
        [CustomAttribute("Caption", "串口号"),CustomAttribute("PredefinedValues", "COM1;COM2;COM3;COM4;COM5")]
        public string Chuankouhao
        {
            get { return GetPropertyValue<string>("Chuankouhao"); }
            set { SetPropertyValue("Chuankouhao", value); }
        }
        /// <summary>
        /// The g0 format and mask show a whole number without group separators. The same applies to
        /// the baud rate below.
        /// </summary>
        [CustomAttribute("Caption", "端口号"),CustomAttribute("DisplayFormat", "{0:g0}"), CustomAttribute("EditMask", "g0")]
        public int Duankouhao
        {
            get { return GetPropertyValue<int>("Duankouhao"); }
            set { SetPropertyValue("Duankouhao", value); }
        }
        [CustomAttribute("Caption", "波特率"),CustomAttribute("DisplayFormat", "{0:g0}"), CustomAttribute("EditMask", "g0")]
        public int Botelv
        {
            get { return GetPropertyValue<int>("Botelv"); }
            set { SetPropertyValue("Botelv", value); }
        }
        /// <summary>
        /// Browsable(false) only hides the property in generated views. It is still persisted and
        /// can be set in code.
        /// </summary>
        [Browsable(false)]
        [CustomAttribute("Caption", "接口类型")]
        public string JiekouLeixing
        {
            get { return GetPropertyValue<string>("JiekouLeixing"); }
            set { SetPropertyValue("JiekouLeixing", value); }
        }
        [CustomAttribute("Caption", "通讯密码")]
        public string TongxunMima
        {
            get { return GetPropertyValue<string>("TongxunMima"); }
            set { SetPropertyValue("TongxunMima", value); }
        }
        [Browsable(false)]
        [CustomAttribute("Caption", "离职当天是否算考勤")]
        public bool JisuanLizhiDangtain
        {
            get { return GetPropertyValue<bool>("JisuanLizhiDangtain"); }
            set { SetPropertyValue("JisuanLizhiDangtain", value); }
        }
        [CustomAttribute("Caption", "补签需要审核"),Browsable(false)]
        public bool ShenheBuqian
        {
            get { return GetPropertyValue<bool>("ShenheBuqian"); }
            set { SetPropertyValue("ShenheBuqian", value); }
        }
        [CustomAttribute("Caption", "调班需要审核"),Browsable(false)]
        public bool ShenheTiaoban
        {
            get { return GetPropertyValue<bool>("ShenheTiaoban"); }
            set { SetPropertyValue("ShenheTiaoban", value); }
        }
        [CustomAttribute("Caption", "加班需要审核"),Browsable(false)]
        public bool ShenheJiaban
        {
            get { return GetPropertyValue<bool>("ShenheJiaban"); }
            set { SetPropertyValue("ShenheJiaban", value); }
        }


        
        /// <summary>
        /// Per the caption, this is a count of minutes. Being an int, it is zero until set.
        /// </summary>
        [CustomAttribute("Caption", "打卡间隔分钟"),Browsable(false)]
        public int JiangeFenzhong
        {
            get { return GetPropertyValue<int>("JiangeFenzhong"); }
            set { SetPropertyValue("JiangeFenzhong", value); }
        }
        [CustomAttribute("Caption", "是否跨天"), Browsable(false)]
        public bool IsKuatian
        {
            get { return GetPropertyValue<bool>("IsKuatian"); }
            set { SetPropertyValue("IsKuatian", value); }
        }
       
        /// <summary>
        /// Per their captions, both overtime offsets are counted in minutes.
        /// </summary>
        [CustomAttribute("Caption", "上班提前多少分钟计加班")]
        [Browsable(false)]
        public int JiabanTiqianFenzhong
        {
            get { return GetPropertyValue<int>("JiabanTiqianFenzhong"); }
            set { SetPropertyValue("JiabanTiqianFenzhong", value); }
        }
        [CustomAttribute("Caption", "下班延后多少分钟计加班")]
        [Browsable(false)]
        public int JiabanYanhouFenzhong
        {
            get { return GetPropertyValue<int>("JiabanYanhouFenzhong"); }
            set { SetPropertyValue("JiabanYanhouFenzhong", value); }
        }
        
        [CustomAttribute("Caption", "请假需要审核"),Browsable(false)]
        public bool ShenheQingjia
        {
            get { return GetPropertyValue<bool>("ShenheQingjia"); }
            set { SetPropertyValue("ShenheQingjia", value); }
        }
        /// <summary>
        /// Per their captions, these two thresholds are minute counts at which early leave or
        /// lateness counts as absence.
        /// </summary>
        [CustomAttribute("Caption", "早退多少分钟算旷工")]
        public int ZaotuiKuanggongFenzhong
        {
            get { return GetPropertyValue<int>("ZaotuiKuanggongFenzhong"); }
            set { SetPropertyValue("ZaotuiKuanggongFenzhong", value); }
        }
        [CustomAttribute("Caption", "迟到多少分钟算旷工")]
        public int ChidaoKuanggongFenzhong
        {
            get { return GetPropertyValue<int>("ChidaoKuanggongFenzhong"); }
            set { SetPropertyValue("ChidaoKuanggongFenzhong", value); }
        }
        /// <summary>
        /// The f1 edit mask allows one decimal place, for example 1.5, while the g0 display format
        /// shows the value in general form.
        /// </summary>
        [CustomAttribute("Caption", "旷工处罚倍数"), CustomAttribute("DisplayFormat", "{0:g0}"), CustomAttribute("EditMask", "f1")]
        public decimal KuanggongChufaXishu
        {
            get { return GetPropertyValue<decimal>("KuanggongChufaXishu"); }
            set { SetPropertyValue("KuanggongChufaXishu", value); }
        }
        /// <summary>
        /// The type is decimal, but the integer edit mask d limits entry to whole minutes.
        /// </summary>
        [CustomAttribute("Caption", "当月总免迟到分钟"),CustomAttribute("EditMask", "d"),CustomAttribute("DisplayFormat", "{0:g0}")]
        public decimal MianChuChidaoFenzhong
        {
            get { return GetPropertyValue<decimal>("MianChuChidaoFenzhong"); }
            set { SetPropertyValue("MianChuChidaoFenzhong", value); }
        }
        /// <summary>
        /// This must match the association name on KaoqinChidaoChufa.KaoqinShezhi. Unlike the
        /// schedule segments, it is not marked Aggregated, so the fine rows are linked objects
        /// rather than owned parts deleted with the settings.
        /// </summary>
        [Association("FK_KaoqinShezhi_KaoqinChidaoChufaMX")]
        [CustomAttribute("Caption", "考勤迟到处罚")]
        public XPCollection<KaoqinChidaoChufa> KaoqinChidaoChufaMX
        {
            get { return GetCollection<KaoqinChidaoChufa>("KaoqinChidaoChufaMX"); }
        }
    }
}
