/*
 * Persistent settings record placed under the 系统配置 navigation group. It holds a database backup
 * path, a flag for opening the 俊才 recruitment site directly, and the time of the latest
 * application résumé, all stored through XPO's property store.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace HR.Module.Misc
{
    [DefaultClassOptions]
    [NavigationItem("系统配置")]
    [CustomAttribute("Caption", "配置信息")]
    public class Config : BaseObject
    {
        public Config(Session session) : base(session) { }

        [CustomAttribute("Caption", "数据库备份路径")]
        public string DBBackupPath
        {
            get { return GetPropertyValue<string>("DBBackupPath"); }
            set { SetPropertyValue<string>("DBBackupPath", value); }
        }

        [CustomAttribute("Caption", "直接打开俊才招聘")]
        public bool IsZhijieDakaiMelviriaZhaopin
        {
            get { return GetPropertyValue<bool>("IsZhijieDakaiMelviriaZhaopin"); }
            set { SetPropertyValue<bool>("IsZhijieDakaiMelviriaZhaopin", value); }
        }

        /// <summary>
        /// Reads as DateTime.MinValue on a new record until a time is stored.
        /// </summary>
        [CustomAttribute("Caption", "最近应聘简历时间")]
        public DateTime LatestYingpinJianliTime
        {
            get { return GetPropertyValue<DateTime>("LatestYingpinJianliTime"); }
            set { SetPropertyValue<DateTime>("LatestYingpinJianliTime", value); }
        }
    }
}
