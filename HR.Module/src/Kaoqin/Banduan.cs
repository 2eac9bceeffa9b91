/*
 * Describes one time segment of a Banci as an XPO persistent object: its work start and end, an
 * optional break, sign-in and sign-out windows, and overtime settings. Save-time RuleCriteria
 * attributes check that the times are in order. Every check is waived when IsKuatian marks a
 * segment that runs past midnight, and the break checks are waived when the relevant break time is
 * 00:00. The overtime members work together: an EditorStateRule gates JiabanLeixing and
 * JiabanGongshibi on IsJiabanBanduan, its setter clears them when it is switched off, and choosing
 * a JiabanLeixing copies that type's Gongshibi into JiabanGongshibi.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;
using System.ComponentModel;

namespace HR.Module.Kaoqin
{
    /// <summary>
    /// DefaultProperty makes Mingcheng the text shown when a Banduan appears in lookups and lists.
    /// </summary>
    [DefaultProperty("Mingcheng")]
    [DefaultClassOptions]
    [Custom("Caption", "班段")]
    [EditorStateRule("EditorStateRule_Banduan_IsJiabanBanduan",
        "JiabanLeixing;JiabanGongshibi",
        EditorState.Disabled,
        "IsJiabanBanduan=false",
        ViewType.Any)    //如果不是加班班段，加班类型和加班工时比不能编辑
    ]
    [RuleCriteria("Crtier_Banduan_XiabanShijianGreaterThanShangbanShijian",
        DefaultContexts.Save, 
        "XiabanShijian > ShangbanShijian OR (IsKuatian = true)",
        "下班时间应大于上班时间")]
    [RuleCriteria("Crtier_Banduan_XiabanShijianGreaterThanQijianXiuxiJieshu",
        DefaultContexts.Save, 
        "XiabanShijian > QijianXiuxiJieshu OR (QijianXiuxiJieshu = #00:00# OR IsKuatian = true)",
        "中间休息结束时间应小于下班时间")]
    [RuleCriteria("Crtier_Banduan_QijianXiuxiKaishiGreaterThanShangbanShijian",
        DefaultContexts.Save, 
        "QijianXiuxiKaishi > ShangbanShijian OR (QijianXiuxiKaishi = #00:00# OR IsKuatian = true)",
        "中间休息开始时间应大于上班时间")]
    [RuleCriteria("Crtier_Banduan_QijianXiuxiJieshuGreaterThanQijianXiuxiKaishi ",
        DefaultContexts.Save,
        "QijianXiuxiJieshu > QijianXiuxiKaishi OR (QijianXiuxiKaishi = #00:00# OR IsKuatian = true)",
        "中间休息结束时间应大于中间休息开始时间")]
    public class Banduan : BaseObject
    {
        public Banduan(Session session) : base(session) { }


        /// <summary>
        /// XPO runs this only for newly created segments, not for loaded ones. New records
        /// therefore start with IsQiyong true, and loaded records keep their stored value.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            IsQiyong = true;
        }


        [Custom("Caption", "班次")]
        [Association("FK_Banci_BanduanMX")]
        public Banci Banci
        {
            get { return GetPropertyValue<Banci>("Banci"); }
            set { SetPropertyValue<Banci>("Banci", value); }
        }


        [Custom("Caption", "班段名称")]
        public string Mingcheng
        {
            get { return GetPropertyValue<string>("Mingcheng"); }
            set { SetPropertyValue<string>("Mingcheng", value); }
        }


        [Custom("Caption", "是否启用")]
        [Browsable(false)]
        public bool IsQiyong
        {
            get { return GetPropertyValue<bool>("IsQiyong"); }
            set { SetPropertyValue<bool>("IsQiyong", value); }
        }


        [Custom("Caption", "上班时间")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan ShangbanShijian
        {
            get { return GetPropertyValue<TimeSpan>("ShangbanShijian"); }
            set { SetPropertyValue<TimeSpan>("ShangbanShijian", value); }
        }


        [Custom("Caption", "下班时间")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan XiabanShijian
        {
            get { return GetPropertyValue<TimeSpan>("XiabanShijian"); }
            set { SetPropertyValue<TimeSpan>("XiabanShijian", value); }
        }


        /// <summary>
        /// The sign-in and sign-out window times are only stored, like the Zidong flags below; no
        /// rule here relates them to ShangbanShijian or XiabanShijian.
        /// </summary>
        [Custom("Caption", "开始签到时间")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan KaishiQiandaoShijian
        {
            get { return GetPropertyValue<TimeSpan>("KaishiQiandaoShijian"); }
            set { SetPropertyValue<TimeSpan>("KaishiQiandaoShijian", value); }
        }


        [Custom("Caption", "结束签到时间")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan JieshuQiandaoShijian
        {
            get { return GetPropertyValue<TimeSpan>("JieshuQiandaoShijian"); }
            set { SetPropertyValue<TimeSpan>("JieshuQiandaoShijian", value); }
        }


        [Custom("Caption", "开始签退时间")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan KaishiQiantuiShijian
        {
            get { return GetPropertyValue<TimeSpan>("KaishiQiantuiShijian"); }
            set { SetPropertyValue<TimeSpan>("KaishiQiantuiShijian", value); }
        }


        [Custom("Caption", "结束签退时间")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan JieshuQiantuiShijian
        {
            get { return GetPropertyValue<TimeSpan>("JieshuQiantuiShijian"); }
            set { SetPropertyValue<TimeSpan>("JieshuQiantuiShijian", value); }
        }


        [Custom("Caption", "自动签到")]
        public bool ZidongQiandao
        {
            get { return GetPropertyValue<bool>("ZidongQiandao"); }
            set { SetPropertyValue<bool>("ZidongQiandao", value); }
        }


        [Custom("Caption", "自动签退")]
        public bool ZidongQiantui
        {
            get { return GetPropertyValue<bool>("ZidongQiantui"); }
            set { SetPropertyValue<bool>("ZidongQiantui", value); }
        }


        [Custom("Caption", "备注信息")]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }


        [Custom("Caption", "是否加班")]
        [ImmediatePostData]
        public bool IsJiabanBanduan
        {
            get { return GetPropertyValue<bool>("IsJiabanBanduan"); }
            set
            {
                // Clears only on a real change from true to false outside loading, so loading
                // never overwrites stored overtime values. Turning the flag back on restores
                // nothing.
                if (!IsLoading && value != IsJiabanBanduan && value == false)
                {
                    // Writes the stored values directly, bypassing the JiabanLeixing setter and
                    // its ratio logic.
                    SetPropertyValue<JiabanLeixing>("JiabanLeixing", null);
                    SetPropertyValue<decimal>("JiabanGongshibi", 0m);
                }
                SetPropertyValue<bool>("IsJiabanBanduan", value);
            }
        }


        [Custom("Caption", "加班类型")]
        [ImmediatePostData]
        public JiabanLeixing JiabanLeixing
        {
            get { return GetPropertyValue<JiabanLeixing>("JiabanLeixing"); }
            set
            {
                // Skipped while loading, so a stored ratio is not replaced by the type's current
                // Gongshibi.
                if(!IsLoading)
                {
                    // Only a different, non-null type copies its ratio. Picking a type whose
                    // Gongshibi is 1.5 sets JiabanGongshibi to 1.5; a later hand edit to 2
                    // survives; re-selecting the same type keeps 2.
                    if (value != JiabanLeixing && value != null)
                    {
                        SetPropertyValue<decimal>("JiabanGongshibi", value.Gongshibi);
                    }
                    else if (value == null)
                    {
                        // Clearing the type also resets the ratio to 0.
                        SetPropertyValue<decimal>("JiabanGongshibi", 0m);
                    }
                }
                SetPropertyValue<JiabanLeixing>("JiabanLeixing", value); 
            }
        }


        [Custom("Caption", "加班工时比")]
        [Custom("EditMask", "f2")]
        [Custom("DisplayFormat", "{0:g0}")]
        public decimal JiabanGongshibi
        {
            get { return GetPropertyValue<decimal>("JiabanGongshibi"); }
            set { SetPropertyValue<decimal>("JiabanGongshibi", value); }
        }


        [Custom("Caption", "是否跨天")]
        public bool IsKuatian
        {
            get { return GetPropertyValue<bool>("IsKuatian"); }
            set { SetPropertyValue<bool>("IsKuatian", value); }
        }


        [Custom("Caption", "中间休息开始")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan QijianXiuxiKaishi
        {
            get { return GetPropertyValue<TimeSpan>("QijianXiuxiKaishi"); }
            set { SetPropertyValue<TimeSpan>("QijianXiuxiKaishi", value); }
        }


        [Custom("Caption", "中间休息结束")]
        [Custom("EditMask", "00:00")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan QijianXiuxiJieshu
        {
            get { return GetPropertyValue<TimeSpan>("QijianXiuxiJieshu"); }
            set { SetPropertyValue<TimeSpan>("QijianXiuxiJieshu", value); }
        }
    }
}
