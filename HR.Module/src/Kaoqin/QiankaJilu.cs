/*
 * Persistent clock-in record that ties one employee to one card time, plus machine data (IP, MAC,
 * computer name) and an automatic-punch flag. Among the time fields only QiankaShijian is stored.
 * QiankaRiqi, ShangwuQiankaShijian and XiawuQiankaShijian are read-only views of it that differ in
 * display format and in which half of the day they accept. List views can therefore show date,
 * morning and afternoon columns, while the detail view shows the full timestamp.
 */
using System;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;
using HR.Module.Renshi;

namespace HR.Module.Kaoqin {
    /// <summary>
    /// 考勤记录
    /// </summary>
    [DefaultClassOptions]
    [CustomAttribute("Caption", "考勤记录")]
    public class QiankaJilu : BaseObject {
        public QiankaJilu(Session session) : base(session) { }

        /// <summary>
        /// 员工
        /// </summary>
        [CustomAttribute("Caption", "员工")]
        [NoForeignKey]
        public Yuangong Yuangong {
            get {
                // NoForeignKey tells XPO not to create a database foreign-key constraint for this
                // reference, though the value is still stored as a reference to the employee.
                return GetPropertyValue<Yuangong>("Yuangong");
            }
            set {
                SetPropertyValue<Yuangong>("Yuangong", value);
            }
        }

        /// <summary>
        /// 签卡时间
        /// </summary>
        [CustomAttribute("Caption", "签卡时间")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [CustomAttribute("DisplayFormat", "{0:yyyy-MM-dd HH:mm}")]
        [CustomAttribute("EditMask", "yyyy-MM-dd HH:mm")]
        public DateTime QiankaShijian {
            get {
                return GetPropertyValue<DateTime>("QiankaShijian");
            }
            set {
                SetPropertyValue<DateTime>("QiankaShijian", value);
            }
        }

        /// <summary>
        /// 签卡日期
        /// </summary>
        [CustomAttribute("Caption", "签卡日期")]
        [VisibleInDetailView(false)]
        [CustomAttribute("DisplayFormat", "{0:yyyy-MM-dd}")]
        [CustomAttribute("EditMask", "yyyy-MM-dd")]
        public DateTime QiankaRiqi {
            get {
                // Returns the whole timestamp, time included; only the yyyy-MM-dd display format
                // makes it look like a date, so filtering or comparing on it still sees the time.
                return QiankaShijian;
            }
        }

        /// <summary>
        /// 上午签卡时间
        /// </summary>
        [CustomAttribute("Caption", "上午签卡时间")]
        [VisibleInDetailView(false)]
        [CustomAttribute("DisplayFormat", "{0:HH:mm}")]
        [CustomAttribute("EditMask", "HH:mm")]
        public DateTime ShangwuQiankaShijian {
            get {
                // DateTime.MinValue stands for no value: it is returned when no card time is set
                // or when the time falls in the afternoon.
                DateTime timeResult = DateTime.MinValue;
                if (QiankaShijian > DateTime.MinValue) {
                    // The 24-hour hour is read by formatting with HH and parsing it back. Hours 0
                    // to 11 count as morning, so 11:59 returns the time itself while 12:00 returns
                    // MinValue.
                    if (Convert.ToInt32(QiankaShijian.ToString("HH")) < 12) {
                        timeResult = QiankaShijian;
                    }
                }
                return timeResult;
            }
        }


        /// <summary>
        /// 下午签卡时间
        /// </summary>
        [CustomAttribute("Caption", "下午签卡时间")]
        [VisibleInDetailView(false)]
        [CustomAttribute("EditMask", "HH:mm")]
        [CustomAttribute("DisplayFormat", "{0:HH:mm}")]
        public DateTime XiawuQiankaShijian {
            get {
                DateTime timeResult = DateTime.MinValue;
                if (QiankaShijian > DateTime.MinValue) {
                    // Exact complement of the morning check: hours 12 to 23 pass, so every set
                    // time shows in exactly one of the two columns, and 12:00 lands here.
                    if (Convert.ToInt32(QiankaShijian.ToString("HH")) >= 12) {
                        timeResult = QiankaShijian;
                    }
                }
                return timeResult;
            }
        }


        /// <summary>
        /// IP
        /// </summary>
        [CustomAttribute("Caption", "IP地址")]
        [CustomAttribute("AllowEdit","false")]
        public string IP {
            get {
                return GetPropertyValue<string>("IP");
            }
            set {
                SetPropertyValue<string>("IP", value);
            }
        }

        /// <summary>
        /// MAC
        /// </summary>
        [CustomAttribute("Caption", "MAC地址")]
        [CustomAttribute("AllowEdit", "false")]
        public string MAC {
            get {
                return GetPropertyValue<string>("MAC");
            }
            set {
                SetPropertyValue<string>("MAC", value);
            }
        }

        /// <summary>
        /// 电脑名称
        /// </summary>
        [CustomAttribute("Caption", "计算机名")]
        [CustomAttribute("AllowEdit", "false")]
        public string ComputerName {
            get {
                return GetPropertyValue<string>("ComputerName");
            }
            set {
                SetPropertyValue<string>("ComputerName", value);
            }
        }

        /// <summary>
        /// 是否自动签卡
        /// </summary>
        [CustomAttribute("Caption", "自动签卡")]
        [CustomAttribute("AllowEdit", "false")]
        public bool IsZidongQianka {
            get {
                return GetPropertyValue<bool>("IsZidongQianka");
            }
            set {
                SetPropertyValue<bool>("IsZidongQianka", value);
            }
        }
    }
}
