/*
 * Holds one attendance result per employee and workday and rolls up its detail lines. Most totals
 * and flags are PersistentAlias expressions over the aggregated KaoqinJieguoItemMx collection,
 * evaluated with EvaluateAlias in each getter. They are therefore read-only and can also be used
 * in criteria and sorting. Only the employee, workday, holiday link and leave-type name are stored
 * on the record itself. The static PurgeDeletedObjects overloads remove soft-deleted results and
 * their lines with raw SQL, outside the XPO object model.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.Data;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Data.Filtering;
using System.ComponentModel;

namespace HR.Module.Kaoqin
{
    /// <summary>
    /// The default list filter covers the current month: with today in month M, it shows rows from
    /// the first moment of M up to, but not including, the first moment of M+1. The last-month
    /// filter spans from one month before that start up to it. The third filter has an empty
    /// criterion and shows every row.
    /// </summary>
    [DefaultProperty("Yuangong.Name")]
    [DefaultClassOptions]
    [CustomAttribute("Caption", "考勤结果")]
    [ListViewFilter("ListFilter_KaoqinJieguo_ThisMonth", "[GongzuoRi] >= LocalDateTimeThisMonth() AND [GongzuoRi] < LocalDateTimeNextMonth()", "本月(默认)", true, Index = 0)]
    [ListViewFilter("ListFilter_KaoqinJieguo_LastMonth", "[GongzuoRi] >= AddMonths(LocalDateTimeThisMonth(), -1) AND [GongzuoRi] < LocalDateTimeThisMonth()", "上月", false, Index = 10)]
    [ListViewFilter("ListFilter_KaoqinJieguo_All", "", "全部", false, Index = 100)]
    public class KaoqinJieguo : BaseObject
    {
		public KaoqinJieguo(Session session) : base(session) {}
        
        /// <summary>
        /// NoForeignKey keeps XPO from creating a database foreign key for this reference, and
        /// AllowEdit false makes the field read-only in the UI.
        /// </summary>
        [CustomAttribute("Caption", "员工")]
        [NoForeignKey]
        [CustomAttribute("AllowEdit", "false")]
        public HR.Module.Renshi.Yuangong Yuangong
        {
            get
            {
                return GetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong");
            }
            set
            {
                SetPropertyValue<HR.Module.Renshi.Yuangong>("Yuangong", value);
            }
        }

        [CustomAttribute("Caption", "工作日")]
        [CustomAttribute("AllowEdit", "false")]                
        public DateTime GongzuoRi
        {
            get
            {
                return GetPropertyValue<DateTime>("GongzuoRi");
            }
            set
            {
                SetPropertyValue<DateTime>("GongzuoRi", value);
            }
        }

        
        /// <summary>
        /// Aggregated makes the detail lines part of this result, so deleting the result deletes
        /// them too. The association name must match the one declared on the KaoqinJieguoItem side.
        /// </summary>
        [AggregatedAttribute]
        [Association("FK_KaoqinJieguo_ItemMX")]
        [CustomAttribute("Caption", "考勤结果明细")]
        public XPCollection<HR.Module.Kaoqin.KaoqinJieguoItem> KaoqinJieguoItemMx
        {
            get
            {
                return GetCollection<HR.Module.Kaoqin.KaoqinJieguoItem>("KaoqinJieguoItemMx");
            }
        }

        /// <summary>
        /// The filter keeps only flagged lines, so Min is true when at least one line is abnormal.
        /// With no flagged lines the aggregate is null, and Convert.ToBoolean(null) returns false.
        /// </summary>
        [CustomAttribute("Caption", "是否异常")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[ShifouYichang=true].Min(ShifouYichang)")]
        public bool ShifouYichang
        {
            get
            {
                return Convert.ToBoolean(EvaluateAlias("ShifouYichang"));
            }
        }

        /// <summary>
        /// Same pattern as ShifouYichang: true only when at least one line is marked as absence.
        /// </summary>
        [CustomAttribute("Caption", "是否旷工")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[IsKuanggong=true].Min(IsKuanggong)")]        
        public bool IsKuanggong
        {
            get
            {
                return Convert.ToBoolean(EvaluateAlias("IsKuanggong"));
            }
        }

        /// <summary>
        /// The alias is true when no holiday is linked. The getter negates it, so the property is
        /// true exactly when Jiejiari is set.
        /// </summary>
        [CustomAttribute("Caption", "是否假期")]
        [PersistentAlias("ISNULL(Jiejiari)")]
        public bool IsJiaqi
        {
            get
            {
                return !Convert.ToBoolean(EvaluateAlias("IsJiaqi"));
            }
        }

        /// <summary>
        /// Not persisted and computed on each read: false when no holiday is linked, otherwise the
        /// linked holiday's own paid flag.
        /// </summary>
        [CustomAttribute("Caption", "有薪假期")]                
        public bool IsYouxinJiaqi
        {
            get
            {
                bool isYouxinJiaqi = false;
                if (Jiejiari != null)
                {
                    isYouxinJiaqi = Jiejiari.IsYouxinJiaqi;
                }
                return isYouxinJiaqi;
            }
        }

        [CustomAttribute("Caption", "节假日")]
        [CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        public Jiejiari Jiejiari
        {
            get
            {
                return GetPropertyValue<Jiejiari>("Jiejiari");
            }
            set
            {
                SetPropertyValue<Jiejiari>("Jiejiari", value);
            }
        }
        
        /// <summary>
        /// Sums ChidaoFenzhong over every line, since the empty brackets apply no filter: lines
        /// with 5 and 12 late minutes give 17. If the aggregate comes back null, Convert.ToDecimal
        /// returns 0.
        /// </summary>
        [CustomAttribute("Caption", "迟到分钟")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(ChidaoFenzhong)")]
        public decimal ChidaoFenzhong
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("ChidaoFenzhong"));
            }
        }

        [CustomAttribute("Caption", "早退分钟")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(ZaotuiFenzhong)")]
        public decimal ZaotuiFenzhong
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("ZaotuiFenzhong"));
            }
        }     

        [CustomAttribute("Caption", "上班小时")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f1")]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(ShangbanXiaoshi)")]
        public decimal ShangbanXiaoshi
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("ShangbanXiaoshi"));
            }
        }

        /// <summary>
        /// Browsable(false) hides the minute total, and the hour total below is the visible form.
        /// Both are sums over the same lines.
        /// </summary>
        [CustomAttribute("Caption", "加班分钟")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(JiabanFenzhong)")]
        public decimal JiabanFenzhong
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("JiabanFenzhong"));
            }
        }

        [CustomAttribute("Caption", "加班小时")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f1")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(JiabanXiaoshi)")]
        public decimal JiabanXiaoshi
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("JiabanXiaoshi"));
            }
        }
                               
        [CustomAttribute("Caption", "请假分钟")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(QingjiaFenzhong)")]
        public decimal QingjiaFenzhong
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("QingjiaFenzhong"));
            }
        }


        [CustomAttribute("Caption", "请假小时")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f1")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(QingjiaXiaoshi)")]
        public decimal QingjiaXiaoshi
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("QingjiaXiaoshi"));
            }
        }

        [CustomAttribute("Caption", "公出分钟")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(GongchuFenzhong)")]
        public decimal GongchuFenzhong
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("GongchuFenzhong"));
            }
        }


        [CustomAttribute("Caption", "旷工小时")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f1")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[].SUM(KuanggongXiaoshi)")]
        public decimal KuanggongXiaoshi
        {
            get
            {
                return Convert.ToDecimal(EvaluateAlias("KuanggongXiaoshi"));
            }
        }

        /// <summary>
        /// Min over booleans is true only when every line has IsJiaban set, so one false line makes
        /// the result false. With no lines the comparison does not yield true, and converting the
        /// result gives false.
        /// </summary>
        [CustomAttribute("Caption", "是否全天加班")]
        [CustomAttribute("AllowEdit", "false")]
        [PersistentAlias("KaoqinJieguoItemMx[].Min(IsJiaban)=true")]
        public bool IsQuanTianJiaban
        {
            get
            {
                return Convert.ToBoolean(EvaluateAlias("IsQuanTianJiaban"));
            }
        }

        /// <summary>
        /// Stored on the record rather than derived from the lines, and read-only in the UI.
        /// </summary>
        [CustomAttribute("Caption", "请假类型")]
        [CustomAttribute("AllowEdit", "false")]
        public string QingjiaLeixingName
        {
            get
            {
                return GetPropertyValue<string>("QingjiaLeixingName");
            }
            set
            {
                SetPropertyValue<string>("QingjiaLeixingName", value);
            }
        }

        /// <summary>
        /// A null object space is ignored; otherwise the purge runs on its session.
        /// </summary>
        public static void PurgeDeletedObjects(ObjectSpace os)
        {
            if (os != null)
            {
                PurgeDeletedObjects(os.Session);
            }
        }
        /// <summary>
        /// Rows with a non-null GCRecord are objects XPO has marked deleted but kept. This overload
        /// removes them for all employees and dates, not just the objects loaded in the session.
        /// </summary>
        public static void PurgeDeletedObjects(Session session)
        {
            if (session != null)
            {
                // If the session gives no connection, the method returns without deleting
                // anything.
                IDbConnection connection = session.Connection;
                if (connection != null)
                {
                    //彻底删除所有GCRecord IS NOT NULL的记录
                    //删除考勤结果明细（先删明细，明细行仍引用考勤结果）
                    using (IDbCommand itemCommand = connection.CreateCommand())
                    {
                        itemCommand.CommandText = "DELETE FROM KaoqinJieguoItem WHERE GCRecord IS NOT NULL";
                        itemCommand.ExecuteNonQuery();
                    }

                    //删除考勤结果
                    using (IDbCommand jieguoCommand = connection.CreateCommand())
                    {
                        // The table names are the class names, matching XPO's default mapping for
                        // these two classes.
                        jieguoCommand.CommandText = "DELETE FROM KaoqinJieguo WHERE GCRecord IS NOT NULL";
                        jieguoCommand.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
