/*
 * A recruitment-channel record shown in the named recruitment navigation group. It stores a status
 * and contact details for the channel, plus free text about payment, its description and remarks.
 * DefaultProperty makes Name the text that lookups and captions use to stand for a channel.
 */
namespace HR.Module.Info
{
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.Xpo;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using HR.Module.Renshi;

    [Caption("招聘渠道"), NavigationItem("招聘管理")]
    [DefaultClassOptions]
    [DefaultProperty("Name")]
    public class ZhaopinLaiyuan : BaseObject
    {
        public ZhaopinLaiyuan(Session session)
            : base(session)
        {
        }
        [Caption("名称")]
        public string Name
        {
            get { return GetPropertyValue<string>("Name"); }
            set { SetPropertyValue<string>("Name", value); }
        }
        /// <summary>
        /// Zhuangtai is an enum, so an unset record holds that enum's default member rather than
        /// null.
        /// </summary>
        [Caption("状态")]
        public ZhaopinLaiyuanZhuangtai Zhuangtai
        {
            get { return GetPropertyValue<ZhaopinLaiyuanZhuangtai>("Zhuangtai"); }
            set { SetPropertyValue<ZhaopinLaiyuanZhuangtai>("Zhuangtai", value); }
        }
        [Caption("联系人")]
        public string LianxiRen
        {
            get { return GetPropertyValue<string>("LianxiRen"); }
            set { SetPropertyValue<string>("LianxiRen", value); }
        }
        [Caption("电话")]
        public string Dianhua
        {
            get { return GetPropertyValue<string>("Dianhua"); }
            set { SetPropertyValue<string>("Dianhua", value); }
        }
        [Caption("手机")]
        public string Shouji
        {
            get { return GetPropertyValue<string>("Shouji"); }
            set { SetPropertyValue<string>("Shouji", value); }
        }
        [Caption("地址")]
        public string Dizhi
        {
            get { return GetPropertyValue<string>("Dizhi"); }
            set { SetPropertyValue<string>("Dizhi", value); }
        }
        [Caption("邮箱")]
        public string Youxiang
        {
            get { return GetPropertyValue<string>("Youxiang"); }
            set { SetPropertyValue<string>("Youxiang", value); }
        }
        /// <summary>
        /// QQ is stored as free text, with no format check.
        /// </summary>
        [Caption("ＱＱ号码")]
        public string QQ
        {
            get { return GetPropertyValue<string>("QQ"); }
            set { SetPropertyValue<string>("QQ", value); }
        }
        /// <summary>
        /// The payment method is plain text, not a reference to a lookup class.
        /// </summary>
        [Caption("付款方式")]
        public string FukuanFangshi
        {
            get { return GetPropertyValue<string>("FukuanFangshi"); }
            set { SetPropertyValue<string>("FukuanFangshi", value); }
        }
        /// <summary>
        /// Size(500) widens this column beyond the default string length, so longer descriptions
        /// fit without being cut.
        /// </summary>
        [Caption("描述")]
        [Size(500)]
        public string Miaoshu
        {
            get { return GetPropertyValue<string>("Miaoshu"); }
            set { SetPropertyValue<string>("Miaoshu", value); }
        }
        /// <summary>
        /// Remarks get the same 500-character column as the description.
        /// </summary>
        [Caption("备注")]
        [Size(500)]
        public string Beizhu
        {
            get { return GetPropertyValue<string>("Beizhu"); }
            set { SetPropertyValue<string>("Beizhu", value); }
        }
    }
}
