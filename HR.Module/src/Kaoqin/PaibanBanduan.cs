/*
 * Describes one time segment of a shift schedule: start and end of work, check-in and check-out
 * windows, automatic check-in and check-out flags, an optional mid-shift break, and overtime
 * details. The class-level rules check the time order when a record is saved. A segment marked as
 * crossing midnight skips those checks. The overtime fields are hidden until the segment is marked
 * as overtime. The IsJiaban and JiabanLeixing setters keep the overtime ratio in step with the
 * chosen overtime type, and they do nothing extra while XPO is loading the object.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;
using DevExpress.ExpressApp;

namespace HR.Module.Kaoqin
{
    [DefaultClassOptions()]
    [CustomAttribute("Caption", "排班班段")]
    [RuleCriteria("Crtier_PaibanBanduan_QijianXiuxiKaishiGreaterThanShangbanShijian", DefaultContexts.Save, "QijianXiuxiKaishi > ShangbanShijian OR (QijianXiuxiKaishi = #00:00# OR IsKuatian = true)", "中间休息开始时间应大于上班时间")]
    [RuleCriteria("Crtier_PaibanBanduan_XiabanShijianGreaterThanQijianXiuxiJieshu", DefaultContexts.Save, "XiabanShijian > QijianXiuxiJieshu OR (QijianXiuxiJieshu = #00:00# OR IsKuatian = true)", "中间休息结束时间应小于下班时间")]
    [RuleCriteria("Crtier_PaibanBanduan_XiabanShijianGreaterThanShangbanShijian ", DefaultContexts.Save, "XiabanShijian > ShangbanShijian OR (IsKuatian = true)", "下班时间应大于上班时间")]
    [RuleCriteria("Crtier_PaibanBanduan_QijianXiuxiJieshuGreaterThanQijianXiuxiKaishi ", DefaultContexts.Save, "QijianXiuxiJieshu > QijianXiuxiKaishi OR (QijianXiuxiKaishi = #00:00# OR IsKuatian = true)", "中间休息结束时间应大于中间休息开始时间")]
    [EditorStateRule("EditorStateRule_PaibanBanduan_IsJiaban", "JiabanLeixing;JiabanGongshibi", EditorState.Hidden, "IsJiaban=false", ViewType.Any)]
    public class PaibanBanduan : BaseObject
    {
        public PaibanBanduan(Session session) : base(session) { }


        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Links the segment to its parent Paiban. The paired collection there uses the same
        /// association name.
        /// </summary>
        [Association("FK_Paiban_BanduanMX")]
        [CustomAttribute("Caption", "排班")]
        public Paiban Paiban
        {
            get
            {
                return GetPropertyValue<Paiban>("Paiban");
            }
            set
            {
                SetPropertyValue<Paiban>("Paiban", value);
            }
        }

        /// <summary>
        /// Stored as a TimeSpan that holds a time of day. It is compared directly with the other
        /// time fields in the save rules.
        /// </summary>
        [CustomAttribute("Caption", "上班时间")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan ShangbanShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("ShangbanShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("ShangbanShijian", value);
            }
        }

        [CustomAttribute("Caption", "下班时间")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan XiabanShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("XiabanShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("XiabanShijian", value);
            }
        }


        /// <summary>
        /// The check-in and check-out window fields are not part of any save rule, so their order
        /// relative to the work times is not enforced here.
        /// </summary>
        [CustomAttribute("Caption", "开始签到时间")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan KaishiQiandaoShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("KaishiQiandaoShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("KaishiQiandaoShijian", value);
            }
        }

        [CustomAttribute("Caption", "结束签到时间")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan JieshuQiandaoShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("JieshuQiandaoShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("JieshuQiandaoShijian", value);
            }
        }

        [CustomAttribute("Caption", "开始签退时间")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan KaishiQiantuiShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("KaishiQiantuiShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("KaishiQiantuiShijian", value);
            }
        }

        [CustomAttribute("Caption", "结束签退时间")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan JieshuQiantuiShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("JieshuQiantuiShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("JieshuQiantuiShijian", value);
            }
        }

        /// <summary>
        /// Stored as a plain flag. Nothing in this class acts on it.
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "自动签到")]
        public bool ZidongQiandao
        {
            get { return GetPropertyValue<bool>("ZidongQiandao"); }
            set { SetPropertyValue<bool>("ZidongQiandao", value); }
        }

        [DevExpress.Xpo.CustomAttribute("Caption", "自动签退")]
        public bool ZidongQiantui
        {
            get { return GetPropertyValue<bool>("ZidongQiantui"); }
            set { SetPropertyValue<bool>("ZidongQiantui", value); }
        }




        /// <summary>
        /// Cannot be edited in the generated screens, so its value has to be set from code.
        /// </summary>
        [CustomAttribute("Caption", "班段")]
        [CustomAttribute("AllowEdit", "false")]
        public Banduan Banduan
        {
            get
            {
                return GetPropertyValue<Banduan>("Banduan");
            }
            set
            {
                SetPropertyValue<Banduan>("Banduan", value);
            }
        }

        /// <summary>
        /// 是否加班
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "是否加班")]
        [ImmediatePostData]
        public bool IsJiaban
        {
            get
            {
                return GetPropertyValue<bool>("IsJiaban");
            }
            set
            {
                // Nothing is cleared while the object is loading, so the stored values read from
                // the database are left as they are.
                if (!IsLoading)
                    if (value != this.IsJiaban && value == false)
                    {
                        SetPropertyValue<JiabanLeixing>("JiabanLeixing", null);
                        SetPropertyValue<decimal>("JiabanGongshibi", 0);
                    }
                SetPropertyValue<bool>("IsJiaban", value);
            }
        }
        /// <summary>
        /// 加班类型
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "加班类型")]
        [ImmediatePostData]
        public JiabanLeixing JiabanLeixing
        {
            get
            {
                return GetPropertyValue<JiabanLeixing>("JiabanLeixing");
            }
            set
            {
                // The else branch belongs to the inner test, so during loading neither branch runs
                // and only the plain assignment below takes place.
                if (!IsLoading)
                    if (value != this.JiabanLeixing && value != null)
                    {
                        SetPropertyValue<decimal>("JiabanGongshibi", value.Gongshibi);
                    }
                    else if (value == null)
                    {
                        SetPropertyValue<decimal>("JiabanGongshibi", 0);
                    }
                // The new type is stored after the ratio has been updated, so the comparison above
                // is still made against the previous type.
                SetPropertyValue<JiabanLeixing>("JiabanLeixing", value);
            }
        }

        /// <summary>
        /// 加班工时比
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "加班工时比")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f2")]
        public decimal JiabanGongshibi
        {
            get
            {
                return GetPropertyValue<decimal>("JiabanGongshibi");
            }
            set
            {
                SetPropertyValue<decimal>("JiabanGongshibi", value);
            }
        }

        /// <summary>
        /// 是否跨天
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "是否跨天")]
        public bool IsKuatian
        {
            get
            {
                return GetPropertyValue<bool>("IsKuatian");
            }
            set
            {
                SetPropertyValue<bool>("IsKuatian", value);
            }
        }

        /// <summary>
        /// 中间休息开始
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "中间休息开始")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan QijianXiuxiKaishi
        {
            get
            {
                return GetPropertyValue<TimeSpan>("QijianXiuxiKaishi");
            }
            set
            {
                SetPropertyValue<TimeSpan>("QijianXiuxiKaishi", value);
            }
        }

        /// <summary>
        /// 中间休息结束
        /// </summary>
        [DevExpress.Xpo.CustomAttribute("Caption", "中间休息结束")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan QijianXiuxiJieshu
        {
            get
            {
                return GetPropertyValue<TimeSpan>("QijianXiuxiJieshu");
            }
            set
            {
                SetPropertyValue<TimeSpan>("QijianXiuxiJieshu", value);
            }
        }
        [CustomAttribute("Caption", "备注信息")]
        public string Beizhu
        {
            get
            {
                return GetPropertyValue<string>("Beizhu");
            }
            set
            {
                SetPropertyValue<string>("Beizhu", value);
            }
        }
    }
}
