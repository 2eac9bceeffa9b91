/*
 * Line item of a social-insurance account set. Each row ties one insurance type to its parent
 * account set and records a personal contribution plus a note.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Info;

namespace HR.Module.Renshi
{
    [DefaultClassOptions]
    [CustomAttribute("Caption", "社保账套项目")]
    public class BaoxianZhangtaoXiangmu : BaseObject
    {
        public BaoxianZhangtaoXiangmu(Session session) : base(session) { }

        /// <summary>
        /// One end of the FK_BaoxianZhangtao_XiangmuMX association. XPO pairs it by this name with
        /// the collection end on BaoxianZhangtao, so both names must stay identical.
        /// </summary>
        [CustomAttribute("Caption", "社保账套")]
        [Association("FK_BaoxianZhangtao_XiangmuMX")]
        public BaoxianZhangtao BaoxianZhangtao
        {
            get { return GetPropertyValue<BaoxianZhangtao>("BaoxianZhangtao"); }
            set { SetPropertyValue<BaoxianZhangtao>("BaoxianZhangtao", value); }
        }


        [CustomAttribute("Caption", "社保项目")]
        public BaoxianLeixing BaoxianLeixing
        {
            get { return GetPropertyValue<BaoxianLeixing>("BaoxianLeixing"); }
            set { SetPropertyValue<BaoxianLeixing>("BaoxianLeixing", value); }
        }


        /// <summary>
        /// Held as decimal so currency amounts stay exact.
        /// </summary>
        [CustomAttribute("Caption", "个人缴费")]
        public decimal GerenZhifu
        {
            get { return GetPropertyValue<decimal>("GerenZhifu"); }
            set { SetPropertyValue<decimal>("GerenZhifu", value); }
        }

        [CustomAttribute("Caption", "备注说明")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
