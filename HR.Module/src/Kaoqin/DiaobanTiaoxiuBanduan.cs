/*
 * Describes one replacement work segment inside a shift-swap item. It holds shift start and end
 * times, sign-in and sign-out windows, a mid-shift break, overtime settings and a cross-day flag.
 * Save-time criteria rules check the order of these times. An editor-state rule disables the
 * overtime type and ratio whenever IsJiaban is false. The setters keep those fields consistent:
 * turning overtime off clears both, and picking a type copies its ratio. The automatic sign-in and
 * sign-out flags are switched on when the owning employee has ZidongQianka set. This happens
 * either at construction or when the item is first assigned.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalEditorState;
using DevExpress.ExpressApp;

namespace HR.Module.Kaoqin
{
    /// <summary>
    /// Worked example: 08:00–17:00 with a 12:00–13:00 break passes all four rules. 22:00–06:00
    /// fails the first rule unless IsKuatian is true, which exempts every rule. A break start of
    /// 00:00 counts as no break and skips the second and third rules. The fourth rule is skipped
    /// only when the break end is 00:00.
    /// </summary>
    [DefaultClassOptions]
    [RuleCriteria("Crtier_DiaobanTiaoxiuBanduan_XiabanShijianGreaterThanShangbanShijian ", DefaultContexts.Save,
        "XiabanShijian > ShangbanShijian OR (IsKuatian = true)", "下班时间应大于上班时间")]
    [RuleCriteria("Crtier_DiaobanTiaoxiuBanduan_QijianXiuxiJieshuGreaterThanQijianXiuxiKaishi ", DefaultContexts.Save,
        "QijianXiuxiJieshu > QijianXiuxiKaishi OR (QijianXiuxiKaishi = #00:00# OR IsKuatian = true)", "中间休息结束时间应大于中间休息开始时间")]
    [RuleCriteria("Crtier_DiaobanTiaoxiuBanduan_QijianXiuxiKaishiGreaterThanShangbanShijian", DefaultContexts.Save,
        "QijianXiuxiKaishi > ShangbanShijian OR (QijianXiuxiKaishi = #00:00# OR IsKuatian = true)", "中间休息开始时间应大于上班时间")]
    [RuleCriteria("Crtier_DiaobanTiaoxiuBanduan_XiabanShijianGreaterThanQijianXiuxiJieshu", DefaultContexts.Save,
        "XiabanShijian > QijianXiuxiJieshu OR (QijianXiuxiJieshu = #00:00# OR IsKuatian = true)", "中间休息结束时间应小于下班时间")]
    [EditorStateRule("EditorStateRule_DiaobanTiaoxiuBanduan_IsJiaban",
         "JiabanLeixing;JiabanGongshibi", DevExpress.ExpressApp.ConditionalEditorState.EditorState.Disabled,
         "IsJiaban=false", ViewType.Any)]
    [Custom("Caption", "新班段")]
    public class DiaobanTiaoxiuBanduan:BaseObject
    {
        /// <summary>
        /// Session constructor that XPO needs to create and load segments.
        /// </summary>
        public DiaobanTiaoxiuBanduan(Session session) : base(session) { }
        [Custom("Caption", "调班调休项目")]
        [Association("FK_DiaobanTiaoxiuItem_BanduanMX")]
        public DiaobanTiaoxiuItem DiaobanTiaoxiuItem
        {
            get { return GetPropertyValue<DiaobanTiaoxiuItem>("DiaobanTiaoxiuItem"); }
            set
            {
                // The value is stored first, so the checks below read the new item. The condition
                // only turns the two flags on, never off. It skips loading and already-saved
                // segments, so reassigning the item on a stored segment keeps whatever the user
                // set.
                SetPropertyValue<DiaobanTiaoxiuItem>("DiaobanTiaoxiuItem", value);
                // A new segment gets its item only after construction, so the employee's automatic sign-in/out applies here.
                if (!IsLoading && Session.IsNewObject(this) && value != null && value.DiaobanTiaoxiu != null &&
                    value.DiaobanTiaoxiu.Yuangong != null && value.DiaobanTiaoxiu.Yuangong.ZidongQianka)
                {
                    ZidongQiandao = true;
                    ZidongQiantui = true;
                }
            }
        }

        [Custom("Caption", "上班时间")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan ShangbanShijian
        {
            get { return GetPropertyValue<TimeSpan>("ShangbanShijian"); }
            set { SetPropertyValue<TimeSpan>("ShangbanShijian", value); }
        }

        [Custom("Caption", "下班时间")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan XiabanShijian
        {
            get { return GetPropertyValue<TimeSpan>("XiabanShijian"); }
            set { SetPropertyValue<TimeSpan>("XiabanShijian", value); }
        }
        /// <summary>
        /// No rule here checks the sign-in and sign-out windows against the shift times, so they
        /// are kept only as entered.
        /// </summary>
        [Custom("Caption", "开始签到时间")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan KaishiQiandaoShijian
        {
            get { return GetPropertyValue<TimeSpan>("KaishiQiandaoShijian"); }
            set { SetPropertyValue<TimeSpan>("KaishiQiandaoShijian", value); }
        }
        [Custom("Caption", "结束签到时间")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan JieshuQiandaoShijian
        {
            get { return GetPropertyValue<TimeSpan>("JieshuQiandaoShijian"); }
            set { SetPropertyValue<TimeSpan>("JieshuQiandaoShijian", value); }
        }


        [Custom("Caption", "开始签退时间")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan KaishiQiantuiShijian
        {
            get { return GetPropertyValue<TimeSpan>("KaishiQiantuiShijian"); }
            set { SetPropertyValue<TimeSpan>("KaishiQiantuiShijian", value); }
        }
        [Custom("Caption", "结束签退时间")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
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

        [Custom("Caption", "是否加班")]
        [ImmediatePostData]
        public bool IsJiaban
        {
            get { return GetPropertyValue<bool>("IsJiaban"); }
            set
            {
                // XPO sets properties while loading a row, and the guard keeps that from wiping
                // the stored overtime type and ratio.
                if (!IsLoading)
                {
                    // Only a change from true to false clears the fields. For example, a type with
                    // ratio 1.5 becomes null and 0. The fields are written directly, so the
                    // JiabanLeixing setter's own logic does not run.
                    if (value != IsJiaban && (value == false))
                    {
                        SetPropertyValue<JiabanLeixing>("JiabanLeixing", null);
                        SetPropertyValue<decimal>("JiabanGongshibi", 0.0m);
                    }
                }
                SetPropertyValue<bool>("IsJiaban", value);
            }
        }

        [Custom("Caption", "加班类型")]
        [ImmediatePostData]
        public JiabanLeixing JiabanLeixing
        {
            get { return GetPropertyValue<JiabanLeixing>("JiabanLeixing"); }
            set
            {
                if (!IsLoading)
                {
                    // this.JiabanLeixing still returns the old type here, because the new value is
                    // stored only at the end. Picking a different type whose Gongshibi is 2.0 sets
                    // the ratio to 2.0. Re-picking the same type leaves a hand-edited ratio alone.
                    if (value != this.JiabanLeixing && value != null)
                    {
                        SetPropertyValue<decimal>("JiabanGongshibi", value.Gongshibi);
                    }
                    else if (value == null)
                    {
                        // Clearing the type resets the ratio to 0, the same state that turning
                        // IsJiaban off produces.
                        SetPropertyValue<decimal>("JiabanGongshibi", 0.0m);
                    }
                }
                SetPropertyValue<JiabanLeixing>("JiabanLeixing", value); 
            }
        }
        [Custom("Caption", "加班工时比")]
        [Custom("DisplayFormat", "{0:g0}")]
        [Custom("EditMask", "f2")]
        public decimal JiabanGongshibi
        {
            get { return GetPropertyValue<decimal>("JiabanGongshibi"); }
            set { SetPropertyValue<decimal>("JiabanGongshibi", value); }
        }

        /// <summary>
        /// A value of 00:00 means no break, and it switches off the break-order checks described in
        /// the rules above.
        /// </summary>
        [Custom("Caption", "中间休息开始")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan QijianXiuxiKaishi
        {
            get { return GetPropertyValue<TimeSpan>("QijianXiuxiKaishi"); }
            set { SetPropertyValue<TimeSpan>("QijianXiuxiKaishi", value); }
        }

        [Custom("Caption", "中间休息结束")]
        [Custom("DisplayFormat", "{0:hh\\:mm}")]
        [Custom("EditMask", "00:00")]
        public TimeSpan QijianXiuxiJieshu
        {
            get { return GetPropertyValue<TimeSpan>("QijianXiuxiJieshu"); }
            set { SetPropertyValue<TimeSpan>("QijianXiuxiJieshu", value); }
        }

        [Custom("Caption", "备注信息")]
        public string Remarks
        {
            get { return GetPropertyValue<string>("Remarks"); }
            set { SetPropertyValue<string>("Remarks", value); }
        }

        /// <summary>
        /// When true, the segment crosses midnight, and all four save rules accept it whatever its
        /// times are.
        /// </summary>
        [Custom("Caption", "是否跨天")]
        public bool IsKuatian
        {
            get { return GetPropertyValue<bool>("IsKuatian"); }
            set { SetPropertyValue<bool>("IsKuatian", value); }
        }

        /// <summary>
        /// Runs once when a new segment is created. It applies the same automatic sign-in/out
        /// default as the DiaobanTiaoxiuItem setter, for the case where the item chain is already
        /// reachable at that point.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            if (this.DiaobanTiaoxiuItem != null &&
                this.DiaobanTiaoxiuItem.DiaobanTiaoxiu != null &&
                this.DiaobanTiaoxiuItem.DiaobanTiaoxiu.Yuangong != null &&
                this.DiaobanTiaoxiuItem.DiaobanTiaoxiu.Yuangong.ZidongQianka)
            {
                ZidongQiandao = true;
                ZidongQiantui = true;
            
            }
        }


    }
}
