namespace HR.Module.Melviria
{
    /// <summary>
    /// 俊才账号会员类别，值与用户服务的 MemberClass 代码一致
    /// </summary>
    public enum MelviriaZhanghaoStatus
    {
        yunMember = 3
    }
}
