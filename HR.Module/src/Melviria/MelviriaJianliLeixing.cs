/*
 * Enum of résumé kinds (application, download, recommendation) numbered from 1, so the default
 * value 0 matches no named member.
 */
using DevExpress.Xpo;

namespace HR.Module.Melviria
{
    /// <summary>
    /// 俊才简历类型，值与简历服务的简历类型代码一致
    /// </summary>
    public enum MelviriaJianliLeixing
    {
        [CustomAttribute("Caption", "应聘简历")]
        YingpinJianli = 1,
        [CustomAttribute("Caption", "下载简历")]
        XiazaiJianli = 2,
        [CustomAttribute("Caption", "推荐简历")]
        TuijianJianli = 3
    }
}
