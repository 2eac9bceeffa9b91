/*
 * Enum of résumé-handling outcomes starting with 0 for unprocessed, so a default value means
 * untouched; the others record adding the candidate as an employee or to a talent pool, or failing
 * to obtain contact or basic details.
 */
using DevExpress.Xpo;

namespace HR.Module.Melviria
{
    /// <summary>
    /// 俊才简历处理结果
    /// </summary>
    public enum MelviriaJianliChuliJiegou
    {
        [CustomAttribute("Caption", "未处理")]
        Weichuli = 0,
        [CustomAttribute("Caption", "加入员工")]
        JiaruYuangong = 1,
        [CustomAttribute("Caption", "加入人才储备")]
        JiaruRencaiChubei = 2,
        [CustomAttribute("Caption", "无法获取联系信息")]
        WufaHuoquLianxiXinxi = 3,
        [CustomAttribute("Caption", "无法获取基本资料")]
        WufaHuoquJibenZiliao = 4
    }
}
