/*
 * Defines an XPO persistent class for one employee certificate: its type, number, issue and expiry
 * dates, status and remarks, linked to its owner through a two-way association. Values are stored
 * through the Session's property storage, so edits are tracked and saved with that Session.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;
using HR.Module.Info;

namespace HR.Module.Bangong {
    [DefaultClassOptions, CustomAttribute("Caption", "员工证件"), NavigationItem("人事资料")]
    public class Zhengjian : BaseObject {
        public Zhengjian(Session session) : base(session) { }
        /// <summary>
        /// 所属员工
        /// </summary>
        [Association("FK_Yuangong_ZhengjianMX"), CustomAttribute("Caption", "员工")]
        public Yuangong Yuangong {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set { SetPropertyValue<Yuangong>("Yuangong", value); }
        }
        [CustomAttribute("Caption", "证件类别")]
        public ZhengjianLeixing ZhengjianLeixing {
            get { return GetPropertyValue<ZhengjianLeixing>("ZhengjianLeixing"); }
            set { SetPropertyValue<ZhengjianLeixing>("ZhengjianLeixing", value); }
        }
        [CustomAttribute("Caption", "证件号码")]
        public string ZhengjianHao {
            get { return GetPropertyValue<string>("ZhengjianHao"); }
            set { SetPropertyValue<string>("ZhengjianHao", value); }
        }
        /// <summary>
        /// There is no AfterConstruction default here, so both dates start as DateTime.MinValue on
        /// a new object until they are set.
        /// </summary>
        [CustomAttribute("Caption", "发证日期")]
        public DateTime FazhengRiqi {
            get { return GetPropertyValue<DateTime>("FazhengRiqi"); }
            set { SetPropertyValue<DateTime>("FazhengRiqi", value); }
        }
        [CustomAttribute("Caption", "到期日期")]
        public DateTime DaoqiRiqi {
            get { return GetPropertyValue<DateTime>("DaoqiRiqi"); }
            set { SetPropertyValue<DateTime>("DaoqiRiqi", value); }
        }
        /// <summary>
        /// The status is stored exactly as it is set and is not computed from DaoqiRiqi in this
        /// class.
        /// </summary>
        [CustomAttribute("Caption", "证件状态")]
        public ZhengjianZhuangtai ZhengjianZhuangtai {
            get { return GetPropertyValue<ZhengjianZhuangtai>("ZhengjianZhuangtai"); }
            set { SetPropertyValue<ZhengjianZhuangtai>("ZhengjianZhuangtai", value); }
        }
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }

}
