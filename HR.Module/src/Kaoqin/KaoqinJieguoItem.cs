/*
 * Holds one detail row of a KaoqinJieguo: times of day, a QijianXiuxi interval, minute and hour
 * totals, ratios, a text type name and several flags. Most values have no backing field. XPO keeps
 * them in its own property store by name, and they are marked not editable, so code fills them in.
 * IsJiaban, JiabanLeixing and JiabanGongshibi can still be edited. ShangbanXiaoshi is worked out
 * again on every read from ShangbanShijian, XiabanShijian, the QijianXiuxi interval and the
 * parent's GongzuoRi and IsJiaqi, and its [Persistent] attribute makes XPO store that result.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using HR.Module.Renshi;

namespace HR.Module.Kaoqin
{
    /// <summary>
    /// The row's display caption is the Name reached through the parent KaoqinJieguo and its
    /// Yuangong.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("KaoqinJieguo.Yuangong.Name")]
    [CustomAttribute("Caption", "考勤结果明细")]
    public class KaoqinJieguoItem : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public KaoqinJieguoItem(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// This is the backing field for the parent reference. Most other values here live in XPO's
        /// property store.
        /// </summary>
        private KaoqinJieguo kaoqinJieguo;

        /// <summary>
        /// The value is shown with g0, which drops trailing zeros, and edited with one decimal
        /// place. AllowEdit false stops users from typing it.
        /// </summary>
        [CustomAttribute("Caption", "加班小时")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f1")]
        [CustomAttribute("AllowEdit", "false")]
        public decimal JiabanXiaoshi
        {
            get
            {
                // Until a value is set, GetPropertyValue with no field returns the type's default,
                // 0 here.
                return GetPropertyValue<decimal>("JiabanXiaoshi");
            }
            set
            {
                SetPropertyValue<decimal>("JiabanXiaoshi", value);
            }
        }

        /// <summary>
        /// This follows the same pattern as JiabanXiaoshi: decimal hours written by code and shown
        /// without trailing zeros.
        /// </summary>
        [CustomAttribute("Caption", "旷工小时")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f1")]
        [CustomAttribute("AllowEdit", "false")]
        public decimal KuanggongXiaoshi
        {
            get
            {
                return GetPropertyValue<decimal>("KuanggongXiaoshi");
            }
            set
            {
                SetPropertyValue<decimal>("KuanggongXiaoshi", value);
            }
        }

        /// <summary>
        /// This is the reference side of FK_KaoqinJieguo_ItemMX. Assigning a parent also adds this
        /// row to that parent's collection for the association.
        /// </summary>
        [Association("FK_KaoqinJieguo_ItemMX"), CustomAttribute("Caption", "考勤结果")]
        public KaoqinJieguo KaoqinJieguo
        {
            get
            {
                return kaoqinJieguo;
            }
            set
            {
                SetPropertyValue("KaoqinJieguo", ref kaoqinJieguo, value);
            }
        }
        private TimeSpan shangbanShijian;
        /// <summary>
        /// The 00:00 mask and the hh\:mm format show and edit only hours and minutes.
        /// </summary>
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        [CustomAttribute("Caption", "上班时间"), CustomAttribute("AllowEdit", "false")]
        public TimeSpan ShangbanShijian
        {
            get
            {
                return shangbanShijian;
            }
            set
            {
                SetPropertyValue("ShangbanShijian", ref shangbanShijian, value);
            }
        }
        private TimeSpan xiabanShijian;
        [CustomAttribute("Caption", "下班时间"), CustomAttribute("AllowEdit", "false")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan XiabanShijian
        {
            get
            {
                return xiabanShijian;
            }
            set
            {
                SetPropertyValue("XiabanShijian", ref xiabanShijian, value);
            }
        }

        /// <summary>
        /// [Persistent] on a getter-only property makes XPO write the computed value to a column
        /// when the object is saved. Reads always recompute it, so the stored copy matches the last
        /// save.
        /// </summary>
        [Persistent]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("Caption", "上班小时")]
        public decimal ShangbanXiaoshi
        {
            get
            {
                decimal result = 0;
                // Hours are computed only when a parent exists. A row with IsJiaban set gets hours
                // only if the parent's IsJiaqi is also set. Every other case returns 0.
                if (KaoqinJieguo != null && (!IsJiaban || KaoqinJieguo.IsJiaqi))
                {
                    // Only the date part of GongzuoRi is used. Each TimeSpan contributes just its
                    // Hours and Minutes, so seconds and whole days are dropped.
                    DateTime riqi = KaoqinJieguo.GongzuoRi.Date;
                    DateTime shangban = riqi.Add(new TimeSpan(ShangbanShijian.Hours, ShangbanShijian.Minutes, 0));
                    DateTime xiaban = riqi.Add(new TimeSpan(XiabanShijian.Hours, XiabanShijian.Minutes, 0));
                    // An end earlier than the start means the span crosses midnight. For example,
                    // 22:00 to 06:00 gives 8 hours instead of -16.
                    if (xiaban < shangban)
                        xiaban = xiaban.AddDays(1);
                    DateTime xiuxiJieshu = riqi.Add(new TimeSpan(QijianXiuxiJieshu.Hours, QijianXiuxiJieshu.Minutes, 0));
                    // The QijianXiuxi interval crosses midnight the same way, judged by comparing
                    // the raw TimeSpans. Only its length is used, because it is never placed
                    // inside the shift.
                    if (QijianXiuxiJieshu < QijianXiuxiKaishi)
                        xiuxiJieshu = xiuxiJieshu.AddDays(1);
                    DateTime xiuxiKaishi = riqi.Add(new TimeSpan(QijianXiuxiKaishi.Hours, QijianXiuxiKaishi.Minutes, 0));
                    // Example: 08:00 to 17:30 with an interval of 12:00 to 13:00 gives 9.5 - 1 =
                    // 8.5. When both QijianXiuxi values are zero, nothing is subtracted.
                    result = (decimal)((xiaban - shangban).TotalHours - (xiuxiJieshu - xiuxiKaishi).TotalHours);
                    // 7 h 50 min, which is 7.8333, rounds to 7.8. A midpoint such as 8.25 rounds
                    // away from zero to 8.3.
                    result = decimal.Round(result, 1, MidpointRounding.AwayFromZero);
                }
                return result;
            }
        }

        /// <summary>
        /// This time of day is written by code and shown as hours and minutes only, like the other
        /// time fields.
        /// </summary>
        [CustomAttribute("Caption", "签到时间"), CustomAttribute("AllowEdit", "false")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan QiandaoShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("QiandaoShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("QiandaoShijian", value);
            }
        }

        [CustomAttribute("Caption", "签退时间"), CustomAttribute("AllowEdit", "false")]
        [CustomAttribute("EditMask", "00:00")]
        [CustomAttribute("DisplayFormat", "{0:hh\\:mm}")]
        public TimeSpan QiantuiShijian
        {
            get
            {
                return GetPropertyValue<TimeSpan>("QiantuiShijian");
            }
            set
            {
                SetPropertyValue<TimeSpan>("QiantuiShijian", value);
            }
        }

        /// <summary>
        /// These are whole minutes kept as a decimal and shown with g0.
        /// </summary>
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("Caption", "迟到分钟"), CustomAttribute("EditMask", "g0"), CustomAttribute("AllowEdit", "false")]
        public decimal ChidaoFenzhong
        {
            get
            {
                return GetPropertyValue<decimal>("ChidaoFenzhong");
            }
            set
            {
                SetPropertyValue<decimal>("ChidaoFenzhong", value);
            }
        }

        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("Caption", "早退分钟"), CustomAttribute("EditMask", "g0"), CustomAttribute("AllowEdit", "false")]
        public decimal ZaotuiFenzhong
        {
            get
            {
                return GetPropertyValue<decimal>("ZaotuiFenzhong");
            }
            set
            {
                SetPropertyValue<decimal>("ZaotuiFenzhong", value);
            }
        }

        /// <summary>
        /// The value is hidden from views but still stored and written by code.
        /// </summary>
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("Caption", "公出分钟"), CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        public decimal GongchuFenzhong
        {
            get
            {
                return GetPropertyValue<decimal>("GongchuFenzhong");
            }
            set
            {
                SetPropertyValue<decimal>("GongchuFenzhong", value);
            }
        }

        [CustomAttribute("EditMask", "g0")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("Caption", "请假分钟"), CustomAttribute("AllowEdit", "false")]
        [Browsable(false)]
        public decimal QingjiaFenzhong
        {
            get
            {
                return GetPropertyValue<decimal>("QingjiaFenzhong");
            }
            set
            {
                SetPropertyValue<decimal>("QingjiaFenzhong", value);
            }
        }

        /// <summary>
        /// Unlike the minute fields, this value is edited with one decimal place.
        /// </summary>
        [CustomAttribute("EditMask", "f1")]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("Caption", "请假小时"), CustomAttribute("AllowEdit", "false")]
        public decimal QingjiaXiaoshi
        {
            get
            {
                return GetPropertyValue<decimal>("QingjiaXiaoshi");
            }
            set
            {
                SetPropertyValue<decimal>("QingjiaXiaoshi", value);
            }
        }

        /// <summary>
        /// The type is kept as plain text rather than as a reference to another object.
        /// </summary>
        [CustomAttribute("Caption", "请假类型"), CustomAttribute("AllowEdit", "false")]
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
        /// The ratio is edited with two decimal places and shown without trailing zeros.
        /// </summary>
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("EditMask", "f2")]
        [CustomAttribute("Caption", "请假工时比"), CustomAttribute("AllowEdit", "false")]
        public decimal QingjiaGongshibi
        {
            get
            {
                return GetPropertyValue<decimal>("QingjiaGongshibi");
            }
            set
            {
                SetPropertyValue<decimal>("QingjiaGongshibi", value);
            }
        }
        private bool isJiaban;
        /// <summary>
        /// ImmediatePostData makes the UI post this value as soon as it changes, so the view picks
        /// up values that depend on it, such as ShangbanXiaoshi.
        /// </summary>
        [ImmediatePostData]
        [CustomAttribute("Caption", "是否加班")]
        public bool IsJiaban
        {
            get
            {
                return isJiaban;
            }
            set
            {
                SetPropertyValue<bool>("IsJiaban", ref isJiaban, value);

            }
        }
        /// <summary>
        /// The value is hidden from views, unlike JiabanXiaoshi, but still stored.
        /// </summary>
        [Browsable(false)]
        [CustomAttribute("DisplayFormat", "{0:g0}")]
        [CustomAttribute("Caption", "加班分钟"), CustomAttribute("EditMask", "g0"), CustomAttribute("AllowEdit", "false")]
        public decimal JiabanFenzhong
        {
            get
            {
                return GetPropertyValue<decimal>("JiabanFenzhong");
            }
            set
            {
                SetPropertyValue<decimal>("JiabanFenzhong", value);
            }
        }
        private JiabanLeixing jiabanLeixing;
        /// <summary>
        /// ImmediatePostData writes the chosen type to the object as soon as it is picked in the
        /// UI.
        /// </summary>
        [ImmediatePostData]
        [CustomAttribute("Caption", "加班类型")]
        public JiabanLeixing JiabanLeixing
        {
            get
            {
                return jiabanLeixing;
            }
            set
            {
                SetPropertyValue("JiabanLeixing", ref jiabanLeixing, value);
            }
        }

        /// <summary>
        /// This stays editable, unlike most fields here, and is edited with two decimal places.
        /// </summary>
        [CustomAttribute("Caption", "加班工时比"), CustomAttribute("EditMask", "f2"), CustomAttribute("DisplayFormat", "{0:g0}")]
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
        /// This flag is written by code, and users cannot change it.
        /// </summary>
        [CustomAttribute("Caption", "是否旷工"), CustomAttribute("AllowEdit", "false")]
        public bool IsKuanggong
        {
            get
            {
                return GetPropertyValue<bool>("IsKuanggong");
            }
            set
            {
                SetPropertyValue<bool>("IsKuanggong", value);
            }
        }

        [CustomAttribute("Caption", "是否异常"), CustomAttribute("AllowEdit", "false")]
        public bool ShifouYichang
        {
            get
            {
                return GetPropertyValue<bool>("ShifouYichang");
            }
            set
            {
                SetPropertyValue<bool>("ShifouYichang", value);
            }
        }
        /// <summary>
        /// Together with QijianXiuxiJieshu, this bounds the interval that ShangbanXiaoshi
        /// subtracts. Keeping both at zero means nothing is subtracted.
        /// </summary>
        [CustomAttribute("Caption", "中间休息开始"), CustomAttribute("AllowEdit", "false")]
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

        [CustomAttribute("Caption", "中间休息结束"), CustomAttribute("AllowEdit", "false")]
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

        /// <summary>
        /// This is a stored flag only. ShangbanXiaoshi does not read it and decides whether times
        /// cross midnight from the times themselves.
        /// </summary>
        [CustomAttribute("Caption", "是否跨天"), CustomAttribute("AllowEdit", "false")]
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
        /// 获得歇息结束时间
        /// </summary>
        /// <returns>DateTime</returns>
        private DateTime GetXiuxiJieshu()
        {
            DateTime result;
            if (KaoqinJieguo != null)
            {
                result = QijianXiuxiJieshu >= QijianXiuxiKaishi ? KaoqinJieguo.GongzuoRi.Date.Add(QijianXiuxiJieshu) : KaoqinJieguo.GongzuoRi.Date.AddDays(1).Add(QijianXiuxiJieshu);
            }
            else
            {
                result = DateTime.MinValue;
            }
            return result;
        }

        /// <summary>
        /// 获得歇息开始时间
        /// </summary>
        /// <returns>DateTime</returns>
        private DateTime GetXiuxiKaishi()
        {
            return KaoqinJieguo != null ? KaoqinJieguo.GongzuoRi.Date.Add(QijianXiuxiKaishi) : DateTime.MinValue;
        }

        /// <summary>
        /// 判断是否未设置休息时间
        /// </summary>
        /// <returns>true是false否</returns>
        private bool IsQijianXiuxiUnset()
        {
            bool result = false;
            if (!(QijianXiuxiJieshu > TimeSpan.MinValue && QijianXiuxiKaishi > TimeSpan.MinValue))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// NonPersistent means XPO keeps no column for this value. It exists only while the object
        /// is in memory and reads false after a reload. It is also hidden from views.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public bool IsShangbanQingjia
        {
            get
            {
                return GetPropertyValue<bool>("IsShangbanQingjia");
            }
            set
            {
                SetPropertyValue<bool>("IsShangbanQingjia", value);
            }
        }

        /// <summary>
        /// This is in-memory only, like IsShangbanQingjia.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public bool IsXiabanQingjia
        {
            get
            {
                return GetPropertyValue<bool>("IsXiabanQingjia");
            }
            set
            {
                SetPropertyValue<bool>("IsXiabanQingjia", value);
            }
        }

        /// <summary>
        /// This is in-memory only, like the other two hidden flags above.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public bool IsQuanQingjia
        {
            get
            {
                return GetPropertyValue<bool>("IsQuanQingjia");
            }
            set
            {
                SetPropertyValue<bool>("IsQuanQingjia", value);
            }
        }
    }
}
