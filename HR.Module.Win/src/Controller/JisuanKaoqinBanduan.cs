/*
 * Holds one attendance shift segment for an employee as an in-memory XPO object. The
 * [NonPersistent] attribute keeps XPO from mapping it to a table, so instances live only in the
 * Session they were created in. Every property wraps a plain field. Nothing validates, orders or
 * links the values, so whoever fills and reads them must keep the TimeSpans, flags and working day
 * consistent. Unset TimeSpans stay TimeSpan.Zero, flags stay false, the key stays Guid.Empty and
 * the day stays DateTime.MinValue.
 */
using System;
using DevExpress.Xpo;
using HR.Module.Renshi;
using HR.Module.Info;
using HR.Module.Kaoqin;

namespace HR.Module.Win.Controller
{
    /// <summary>
    /// 考勤班段信息类
    /// </summary>
    [NonPersistent]
    public class JisuanKaoqinBanduan : DevExpress.Persistent.BaseImpl.BaseObject{
        /// <summary>
        /// XPO objects need a Session even when they are not persisted; the constructor only hands
        /// it to BaseObject.
        /// </summary>
        public JisuanKaoqinBanduan(Session session) : base(session) { }

        Yuangong fyuangong;

        /// <summary>
        /// This setter and all the others assign the field directly rather than through
        /// SetPropertyValue, so no XPO Changed event is raised when a value is replaced.
        /// </summary>
        public Yuangong Yuangong {
            get { return fyuangong; }
            set { fyuangong = value; }
        }
        TimeSpan fshangbanshijian;

        public TimeSpan ShangbanShijian {
            get { return fshangbanshijian; }
            set { fshangbanshijian = value; }
        }
        private TimeSpan fxiabanshijian;

        public TimeSpan XiabanShijian {
            get { return fxiabanshijian; }
            set { fxiabanshijian = value; }
        }
        private TimeSpan fkaishiqiandao;

        /// <summary>
        /// 开始签到时间
        /// </summary>
        public TimeSpan KaishiQiandaoShijian {
            get { return fkaishiqiandao; }
            set { fkaishiqiandao = value; }
        }
        private TimeSpan fjieshuqiandao;

        /// <summary>
        /// 结束签到时间
        /// </summary>
        public TimeSpan JieshuQiandaoShijian {
            get { return fjieshuqiandao; }
            set { fjieshuqiandao = value; }
        }
        private TimeSpan fkaishiqiantui;

        /// <summary>
        /// 开始签退时间
        /// </summary>
        public TimeSpan KaishiQiantuiShijian {
            get { return fkaishiqiantui; }
            set { fkaishiqiantui = value; }
        }
        private TimeSpan fjieshuqiantui;

        /// <summary>
        /// 结束签退时间
        /// </summary>
        public TimeSpan JieshuQiantuiShijian {
            get { return fjieshuqiantui; }
            set { fjieshuqiantui = value; }
        }
        private TimeSpan fqxiukaishi;

        public TimeSpan QijianXiuxiKaishi {
            get { return fqxiukaishi; }
            set { fqxiukaishi = value; }
        }
        private TimeSpan fqxiujieshu;

        public TimeSpan QijianXiuxiJieshu {
            get { return fqxiujieshu; }
            set { fqxiujieshu = value; }
        }
        private bool fzidongqiandao;

        /// <summary>
        /// 是否需要签到
        /// </summary>
        public bool ZidongQiandao {
            get { return fzidongqiandao; }
            set { fzidongqiandao = value; }
        }
        private bool fzidongqiantui;

        /// <summary>
        /// 是否需要签退
        /// </summary>
        public bool ZidongQiantui {
            get { return fzidongqiantui; }
            set { fzidongqiantui = value; }
        }
        private bool fisjiaban;

        /// <summary>
        /// 是否是加班
        /// </summary>
        public bool IsJiaban {
            get { return fisjiaban; }
            set { fisjiaban = value; }
        }
        private bool fiskuatian;

        /// <summary>
        /// 是否跨天
        /// </summary>
        public bool IsKuatian {
            // The flag is stored as given and adjusts no other property here, so any handling of
            // the times it affects happens where the object is read.
            get { return fiskuatian; }
            set { fiskuatian = value; }
        }
        private JiabanLeixing fjiabanleixing;

        /// <summary>
        /// 加班类型
        /// </summary>
        public JiabanLeixing JiabanLeixing {
            get { return fjiabanleixing; }
            set { fjiabanleixing = value; }
        }
        private decimal fJiabanGongshibi;

        /// <summary>
        /// No range check is made, so zero, negative or fractional values are all accepted as set.
        /// </summary>
        public decimal JiabanGongshibi{
            get { return fJiabanGongshibi; }
            set { fJiabanGongshibi = value; }
        }
        Guid fbanduankey;

        public Guid BanduanKey {
            get { return fbanduankey; }
            set { fbanduankey = value; }
        }

        DateTime fgongzuori;

        /// <summary>
        /// Both date and time are kept exactly as assigned; nothing here truncates the value to
        /// midnight.
        /// </summary>
        public DateTime GongzuoRi{
            get { return fgongzuori; }
            set { fgongzuori = value; }
        }
    }
}
