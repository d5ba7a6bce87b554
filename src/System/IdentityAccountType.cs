/*
 * Represents an account type as a normalized uppercase string compared by value, with a fixed set
 * of predefined instances exposed as static properties. The constructor rejects blank input and
 * stores the uppercased, trimmed text, which ToString returns. Equals, the == and != operators and
 * GetHashCode all work on that stored text, so instances built from " agent " and "AGENT" are
 * equal.
 */
using System.ComponentModel;

namespace System;

public class IdentityAccountType : IEquatable<IdentityAccountType>
{
    private readonly string _accountType = string.Empty;

    public IdentityAccountType(string accountType)
    {
        // Whitespace-only input is rejected as well as null and empty, with ArgumentNullException
        // in every case.
        if (string.IsNullOrWhiteSpace(accountType))
            throw new ArgumentNullException("accountType");

        // Because every stored value is already uppercase, the case-sensitive hash in GetHashCode
        // agrees with the case-insensitive comparison in Equals.
        this._accountType = accountType.ToUpper().Trim();
    }

    public override string ToString()
    {
        return _accountType;
    }

    public bool Equals(IdentityAccountType other)
    {
        if (object.Equals(this, null) && object.Equals(other, null)) return true;
        if (object.Equals(this, null)) return false;
        if (object.Equals(other, null)) return false;

        // Compares against other.ToString(), which returns the other instance's stored,
        // already-normalized text.
        return _accountType.Equals(other.ToString(), StringComparison.OrdinalIgnoreCase);
    }

    public override bool Equals(object obj)
    {
        // Any object that is not an IdentityAccountType, null included, is unequal.
        return obj is IdentityAccountType accountType && Equals(accountType);
    }

    public override int GetHashCode()
    {
        return _accountType.GetHashCode();
    }

    public static bool Equals(IdentityAccountType left, IdentityAccountType right)
    {
        return left.Equals(right);
    }

    public static bool operator ==(IdentityAccountType left, IdentityAccountType right)
    {
        // Two null operands are equal and exactly one null operand is unequal, so == reaches
        // Equals only with both sides non-null.
        if (object.Equals(left, null) && object.Equals(right, null)) return true;
        if (object.Equals(left, null)) return false;
        if (object.Equals(right, null)) return false;

        return left.Equals(right);
    }

    public static bool operator !=(IdentityAccountType left, IdentityAccountType right)
    {
        // Mirrors the == checks with each result inverted.
        if (object.Equals(left, null) && object.Equals(right, null)) return false;
        if (object.Equals(left, null)) return true;
        if (object.Equals(right, null)) return true;

        return !left.Equals(right);
    }

    /// <summary>
    /// 平台账号
    /// </summary>
    [Description("平台账号")]
    public static IdentityAccountType PlatformAccount { get; } = new IdentityAccountType("PLATFORM_ACCOUNT");
    /// <summary>
    /// 代理商
    /// </summary>
    [Description("代理商")]
    public static IdentityAccountType Agent { get; } = new IdentityAccountType("AGENT");
    /// <summary>
    /// 商户
    /// </summary>
    [Description("商户")]
    public static IdentityAccountType Merchant { get; } = new IdentityAccountType("MERCHANT");
    /// <summary>
    /// 企业
    /// </summary>
    [Description("企业")]
    public static IdentityAccountType Enterprise { get; } = new IdentityAccountType("ENTERPRISE");
    /// <summary>
    /// 门店
    /// </summary>
    [Description("门店")]
    public static IdentityAccountType Store { get; } = new IdentityAccountType("STORE");
    /// <summary>
    /// 收银员
    /// </summary>
    [Description("收银员")]
    public static IdentityAccountType Cashier { get; } = new IdentityAccountType("CASHIER");
    /// <summary>
    /// 门店员工（如：收银员）
    /// </summary>
    [Description("门店员工（如：收银员）")]
    public static IdentityAccountType Employee { get; } = new IdentityAccountType("EMPLOYEE");
    /// <summary>
    /// 会员管家
    /// </summary>
    [Description("会员管家")]
    public static IdentityAccountType Seneschal { get; } = new IdentityAccountType("SENESCHAL");
    /// <summary>
    /// 普通会员
    /// </summary>
    [Description("普通会员")]
    public static IdentityAccountType Member { get; } = new IdentityAccountType("MEMBER");
    /// <summary>
    /// 游客用户
    /// </summary>
    [Description("游客用户")]
    public static IdentityAccountType Visitor { get; } = new IdentityAccountType("VISITOR");
}
