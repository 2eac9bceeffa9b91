/*
 * Holds one row of a lateness fine table: a start and end in minutes and the fine amount for that
 * range. Each row is linked to one attendance settings object through a named XPO association.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "考勤迟到规则")]
    public class KaoqinChidaoChufa : BaseObject
    {
        public KaoqinChidaoChufa(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// This string must equal the one on KaoqinShezhi.KaoqinChidaoChufaMX, because XPO pairs
        /// the two ends by name. Setting this reference also places the row in that collection.
        /// </summary>
        [Association("FK_KaoqinShezhi_KaoqinChidaoChufaMX")]
        [CustomAttribute("Caption", "考勤设置")]
        public KaoqinShezhi KaoqinShezhi
        {
            get { return GetPropertyValue<KaoqinShezhi>("KaoqinShezhi"); }
            set { SetPropertyValue("KaoqinShezhi", value); }
        }
        [CustomAttribute("Caption", "区间起(分钟)")]
        public int QujianKaishi
        {
            get { return GetPropertyValue<int>("QujianKaishi"); }
            set { SetPropertyValue("QujianKaishi", value); }
        }
        [CustomAttribute("Caption", "区间止(分钟)")]
        public int QujianJieshu
        {
            get { return GetPropertyValue<int>("QujianJieshu"); }
            set { SetPropertyValue("QujianJieshu", value); }
        }
        [CustomAttribute("Caption", "罚款金额(元)")]
        public decimal FakuanJine
        {
            get { return GetPropertyValue<decimal>("FakuanJine"); }
            set { SetPropertyValue("FakuanJine", value); }
        }
    }
}
