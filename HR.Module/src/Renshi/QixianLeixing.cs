/*
 * Contract term kinds named directly in Chinese, numbered 0 to 2.
 */
namespace HR.Module.Renshi
{
    /// <summary>
    /// 合同期限类型
    /// </summary>
    public enum QixianLeixing
    {
        固定期限 = 0,
        无固定期限 = 1,
        期限以完成特定任务为准 = 2
    }
}
