/*
 * Two-value gender enum, male 0 and female 1, with display captions.
 */
using DevExpress.Xpo;

namespace HR.Module.Renshi
{
    public enum Gender
    {
        [CustomAttribute("Caption", "男")]
        Male = 0,
        [CustomAttribute("Caption", "女")]
        Female = 1
    }
}
