/*
 * Stores a single account for the remote recruiting service, keeping the password decrypted in
 * memory while loaded and encrypted in the database. OnSaving encrypts the current value with
 * SecurityHelper.Encrypt3DES right before the write, and the Password setter decrypts it when XPO
 * loads the object, since IsLoading is true at that point. The passwordEncrypted flag links the
 * two: every set of Password clears it and saving sets it, so each new value is encrypted once.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

using System.Drawing;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp;

namespace HR.Module.Melviria
{
    /// <summary>
    /// 俊才账号
    /// </summary>
    [CreatableItem(false)]
    [CustomAttribute("Caption", "账号设置")]
    [NavigationItem("俊才招聘")]
    [DefaultClassOptions]
    public class MelviriaZhanghao : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public MelviriaZhanghao(Session session) : base(session) { }
        /// <summary>
        /// 调用Encrypt3DES方法进行加密（已加密的密码不再加密）
        /// </summary>
        protected override void OnSaving()
        {
            // The flag keeps an already encrypted value from being encrypted again when the object
            // is saved a second time without a password change.
            if (!passwordEncrypted)
            {
                this.SetPropertyValue<string>("Password", SecurityHelper.Encrypt3DES(this.Password));
                // From here on the in-memory Password holds the encrypted text until the object is
                // reloaded or the property is set again.
                passwordEncrypted = true;
            }
            base.OnSaving();
        }
        /// <summary>
        /// False after construction and after every Password set, including the decrypting set
        /// during load; true only once OnSaving has encrypted.
        /// </summary>
        bool passwordEncrypted = false;
        [CustomAttribute("Caption", "俊才网会员账号")]
        [RuleRequiredField("Required_MelviriaZhanghao_Login", DefaultContexts.Save, "请输入会员账号")]
        public string Login
        {
            get { return GetPropertyValue<string>("Login"); }
            set { SetPropertyValue<string>("Login", value); }
        }
        [RuleRequiredField("Required_MelviriaZhanghao_Password", DefaultContexts.Save, "请输入登录密码")]
        [CustomAttribute("Caption", "登录密码")]
        public string Password
        {
            get { return GetPropertyValue<string>("Password"); }
            set
            {
                // During load the incoming value is the stored ciphertext, so it is decrypted;
                // values set by code or the UI are kept as plain text.
                if (IsLoading)
                {
                    this.SetPropertyValue<string>("Password", SecurityHelper.Decrypt3DES(value));
                }
                else
                {
                    this.SetPropertyValue<string>("Password", value);
                }
                // Any assignment marks the value as plain, so the next save encrypts it.
                passwordEncrypted = false;
            }
        }
        [Browsable(true)]
        [CustomAttribute("Caption", "账号密匙")]
        [RuleRequiredField("Required_MelviriaZhanghao_EncryptedKey", DefaultContexts.Save, "请输入账号密匙")]
        public string EncryptedKey { get { return GetPropertyValue<string>("EncryptedKey"); } set { SetPropertyValue<string>("EncryptedKey", value); } }
        [CustomAttribute("AllowEdit", "false")]
        [CustomAttribute("Caption", "账号状态")]
        public string Zhuangtai { get { return GetPropertyValue<string>("Zhuangtai"); } set { SetPropertyValue<string>("Zhuangtai", value); } }

        /// <summary>
        /// Read-only here; nothing in this class assigns it.
        /// </summary>
        [Browsable(false)]
        public string LastPassword
        {
            get
            {
                return GetPropertyValue<string>("LastPassword");
            }
        }

        [Browsable(false)]
        [Size(2000)]
        public string Shuoming
        {
            get { return GetPropertyValue<string>("Shuoming"); }
            set { SetPropertyValue<string>("Shuoming", value); }
        }

        /// <summary>
        /// A null criteria returns the first stored account or null; the type is used as a
        /// single-record setting.
        /// </summary>
        public static MelviriaZhanghao GetMelviriaZhanghao(ObjectSpace os)
        {
            return os.FindObject<MelviriaZhanghao>(null);
        }
        [Browsable(false)]
        public int Status
        {
            get { return GetPropertyValue<int>("Status"); }
            set { SetPropertyValue<int>("Status", value); }
        }
    }
}
