/*
 * Enum of holiday kinds, statutory (0) or company (1), whose display captions come from XPO's
 * CustomAttribute.
 */
using DevExpress.Xpo;

namespace HR.Module.Kaoqin
{
    /// <summary>
    /// 假期类型
    /// </summary>
    public enum JiejiariLeixing
    {
        [CustomAttribute("Caption", "法定节假日")]
        FadingJiejiari = 0,
        [CustomAttribute("Caption", "公司假日")]
        GongsiJiari = 1
    }
}
