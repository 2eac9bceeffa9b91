/*
 * User control that shows account help text below a verify button. When it loads, it chooses
 * between a live page and a built-in HTML fallback. Application must be set before Load, because
 * the Load handler calls it.
 */
using System;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using System.Net.NetworkInformation;

namespace HR.Module.Win.UserControls
{
    /// <summary>
    /// 用于设置招聘网站账号的用户控件
    /// </summary>
    public partial class xuc_MelviriaZhanghao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 获取或设置App
        /// </summary>
        public XafApplication Application { get => application; set => application = value; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public xuc_MelviriaZhanghao()
        {
            InitializeComponent();
        }

        #region 获取或设置私有成员 

        private XafApplication application;

        #endregion
        private void xuc_MelviriaZhanghao_Load(object sender, EventArgs e)
        {
            ObjectSpace ojSpace = Application.CreateObjectSpace();

            // Built-in help page, shown whenever the site cannot be reached.
            string html = @"<html xmlns=""http://www.w3.org/1999/xhtml"">
<head>
<style type=""text/css"">
body{background:transparent;font-size:12px;font-family:""宋体"";color:#000;line-height:18px;}
</style>
</head>
<body>
<div>1、如果贵公司还没有在示例招聘网（www.draleren.example）办理招聘会员，请至电020-12345678办理招聘会员。</div>
<div>2、如果贵公司已经在示例招聘网办理了正式会员，请把登录示例招聘网的会员帐号及密码输入以上文本框，帐号密匙请联系你的客服人员免费获取。</div>
<div>3、如果会员已过期，请及时续约会员服务，否则无法正常下载示例招聘网简历。</div>
<div>4、帐号密匙与会员帐号相对应，在获取本软件后，只要贵公司办理了招聘会员，帐号密匙将同时由示例招聘网免费提供，只有会员帐号及密匙同时输入正确，才能正常使用示例招聘下的所有功能。</div>
</body>
</html>";

            // 创建Ping对象，测试与招聘网站的联网状况
            Ping ping = new Ping();
            PingReply pReply = null;
            try
            {
                // Send blocks the UI thread until a reply arrives or its default timeout passes.
                // Any status other than Success shows the built-in page; only Success navigates to
                // the live page.
                pReply = ping.Send(@"software.draleren.example");
                if (pReply.Status != IPStatus.Success)
                {
                    this.web_browser.DocumentText = html;
                }
                else
                {
                    // 链接到详细说明的地址
                    this.web_browser.Navigate(@"http://software.draleren.example/service.htm");
                }
            }
            catch
            {
                // Send throws, for example, when the host name cannot be resolved; that case also
                // falls back to the built-in page.
                this.web_browser.DocumentText = html;
            }
        }
    }
}
