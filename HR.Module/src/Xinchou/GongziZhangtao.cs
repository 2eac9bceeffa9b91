/*
 * Persistent salary-profile record, at most one per employee, holding base, post, grade, seniority
 * and education pay, a taxable amount and three flags. The employee picker reads
 * DataSourceForYuangong, which leaves out every employee who already owns a profile by using the
 * Oid list built in GetNoGongziZhangtaoYuangongIds; RuleUniqueValue enforces the same limit on
 * save. Two editor rules disable editing of the employee and, while ShijiJishui is on, of
 * JishuiGongzi.
 */
using System.ComponentModel;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using HR.Module.Renshi;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ConditionalEditorState;

namespace HR.Module.Xinchou
{
    [EditorStateRule("Disabled_GongziZhangtao_Yuangong", "Yuangong", DevExpress.ExpressApp.ConditionalEditorState.EditorState.Disabled, "Oid+'' != '00000000-0000-0000-0000-000000000000'", ViewType.Any, "不允许修改员工")]//员工不允许修改
    [EditorStateRule("Disabled_GongziZhangtao_JishuiGongzi", "JishuiGongzi", DevExpress.ExpressApp.ConditionalEditorState.EditorState.Disabled, "ShijiJishui=true", ViewType.Any)]
    [DefaultClassOptions]
    [CustomAttribute("Caption", "工资账套")]
    [NavigationItem("工资管理")]
    public class GongziZhangtao : BaseObject
    {
        public GongziZhangtao(Session session) : base(session) { }

        #region Properties

        /// <summary>
        /// NoForeignKey keeps XPO from creating a database foreign-key constraint for this
        /// reference. The required and unique rules both run on Save, so a profile with no
        /// employee, or a second profile for the same employee, is rejected at that point.
        /// </summary>
        [DataSourceProperty("DataSourceForYuangong")]
        [CustomAttribute("Caption", "员工")]
        [NoForeignKey]
        [RuleRequiredField("RuleRequired_Yuangong_GongziZhangtao", DefaultContexts.Save, "必须选择员工")]
        [RuleUniqueValue("RuleUniqueValue_Yuangong_GongziZhangtao", DefaultContexts.Save, "一个员工仅可以创建一个工资账套")]
        public Yuangong Yuangong
        {
            get { return GetPropertyValue<Yuangong>("Yuangong"); }
            set
            {
                SetPropertyValue<Yuangong>("Yuangong", value);
            }
        }

        [Delayed]
        [Browsable(false)]
        public XPCollection<Yuangong> DataSourceForYuangong
        {
            get
            {
                // While the object is loading, null is returned and no query runs; otherwise a new
                // collection is built on every read.
                if (!IsLoading)
                {
                    string noYids = GetNoGongziZhangtaoYuangongIds(Session);
                    // An empty id list passes null criteria, leaving the collection unfiltered;
                    // otherwise the ids go into "not oid in (...)". A saved profile's own employee
                    // is also left out of its picker.
                    return new XPCollection<Yuangong>(Session, noYids == "" ? null : DevExpress.Data.Filtering.CriteriaOperator.Parse("not oid in (" + noYids + ")"));
                }
                return null;
            }
        }

        /// <summary>
        /// Loads every GongziZhangtao in the session and returns their employees' Oids as a
        /// comma-separated list of quoted, braced GUIDs, skipping profiles with no employee; two
        /// profiles give '{a}','{b}', and none gives "".
        /// </summary>
        public static string GetNoGongziZhangtaoYuangongIds(Session session)
        {
            XPCollection<GongziZhangtao> zhangtaoList = new XPCollection<GongziZhangtao>(session);
            System.Text.StringBuilder ids = new System.Text.StringBuilder();
            // Doubled braces are format escapes, so each Oid becomes '{guid}' followed by a comma.
            string gongshi = "'{{{0}}}',";
            if ((zhangtaoList != null) && (zhangtaoList.Count > 0))
            {
                foreach (GongziZhangtao entity in zhangtaoList)
                {
                    if (entity.Yuangong != null)
                    {
                        ids.AppendFormat(gongshi, entity.Yuangong.Oid);
                    }
                }
                // Drops the trailing comma; the Length check covers profiles that all lack an
                // employee, where Substring(0, -1) would throw.
                return ids.Length == 0 ? "" : ids.ToString().Substring(0, ids.Length - 1);
            }
            return "";
        }

        [CustomAttribute("Caption", "基本工资")]
        public decimal GangweiGongzi
        {
            get { return GetPropertyValue<decimal>("GangweiGongzi"); }
            set
            {
                SetPropertyValue<decimal>("GangweiGongzi", value);
            }
        }

        [CustomAttribute("Caption", "岗位津贴")]
        public decimal GangweiJintie
        {
            get { return GetPropertyValue<decimal>("GangweiJintie"); }
            set
            {
                SetPropertyValue<decimal>("GangweiJintie", value);
            }
        }

        [CustomAttribute("Caption", "级别工资")]
        public decimal JibieGongzi
        {
            get { return GetPropertyValue<decimal>("JibieGongzi"); }
            set
            {
                SetPropertyValue<decimal>("JibieGongzi", value);
            }
        }

        [CustomAttribute("Caption", "工龄工资")]
        public decimal GonglingGongzi
        {
            get { return GetPropertyValue<decimal>("GonglingGongzi"); }
            set
            {
                SetPropertyValue<decimal>("GonglingGongzi", value);
            }
        }

        [CustomAttribute("Caption", "学历津贴")]
        public decimal XueliJintie
        {
            get { return GetPropertyValue<decimal>("XueliJintie"); }
            set
            {
                SetPropertyValue<decimal>("XueliJintie", value);
            }
        }

        [CustomAttribute("Caption", "计税工资")]
        public decimal JishuiGongzi
        {
            get { return GetPropertyValue<decimal>("JishuiGongzi"); }
            set
            {
                SetPropertyValue<decimal>("JishuiGongzi", value);
            }
        }

        [CustomAttribute("Caption", "是否包括计件")]
        public bool JijianBiaozhi
        {
            get { return GetPropertyValue<bool>("JijianBiaozhi"); }
            set
            {
                SetPropertyValue<bool>("JijianBiaozhi", value);
            }
        }

        [CustomAttribute("Caption", "是否包括提成")]
        public bool TichengBiaozhi
        {
            get { return GetPropertyValue<bool>("TichengBiaozhi"); }
            set
            {
                SetPropertyValue<bool>("TichengBiaozhi", value);
            }
        }

        [CustomAttribute("Caption", "是否按实际收入计税")]
        public bool ShijiJishui
        {
            get { return GetPropertyValue<bool>("ShijiJishui"); }
            set
            {
                SetPropertyValue<bool>("ShijiJishui", value);
            }
        }
        #endregion
    }
}
