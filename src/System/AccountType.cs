using System.ComponentModel;

namespace System
{
    /// <summary>
    /// 账户类型
    /// PlatformAccount    平台账户
    /// Agent              代理商
    /// Merchant           商户
    /// Enterprise         企业
    /// Store              门店
    /// Cashier            门店收银员
    /// Employee           门店员工（如：收银员）
    /// Seneschal          会员管家
    /// Member             普通会员
    /// 
    /// </summary>

    public static class AccountType
    {
        /// <summary>
        /// 平台账号
        /// </summary>
        [Description("平台账号")]
        public const string PlatformAccount = "PLATFORM_ACCOUNT";

        /// <summary>
        /// 代理商
        /// </summary>
        [Description("代理商")]
        public const string Agent = "AGENT";

        /// <summary>
        /// 商户
        /// </summary>
        [Description("商户")]
        public const string Merchant = "MERCHANT";

        /// <summary>
        /// 企业
        /// </summary>
        [Description("企业")]
        public const string Enterprise = "ENTERPRISE";

        /// <summary>
        /// 门店
        /// </summary>
        [Description("门店")]
        public const string Store = "STORE";

        /// <summary>
        /// 收银员
        /// </summary>
        [Description("收银员")]
        public const string Cashier = "CASHIER";

        /// <summary>
        /// 门店员工
        /// </summary>
        [Description("门店员工（如：收银员）")]
        public const string Employee = "EMPLOYEE";

        /// <summary>
        /// 会员管家
        /// </summary>
        [Description("会员管家")]
        public const string Seneschal = "SENESCHAL";

        /// <summary>
        /// 普通会员
        /// </summary>
        [Description("普通会员")]
        public const string Member = "MEMBER";

        /// <summary>
        /// 游客用户
        /// </summary>
        [Description("游客用户")]
        public const string Visitor = "VISITOR";
    }
}
