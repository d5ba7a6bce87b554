/*
 * Declares which account types, client IP addresses and User-Agent products may reach a controller
 * or action, parsing delimiter-separated text into typed collections; AccountTypes stays null when
 * no non-blank name is given.
 */
using System.Net;
using System.Net.Http.Headers;

namespace System;

/// <summary>
/// 控制器或者方法<br />
/// 令牌验证通过后，判断令牌是否有相应的访问权限。<br />
/// Controller or method<br />
/// After the token is verified, it is determined whether the token has the corresponding access permission.
/// </summary>
[AttributeUsage(AttributeTargets.Method | AttributeTargets.Class, Inherited = true, AllowMultiple = true)]
public class AllowAccessAttribute : Attribute
{
    /// <summary>
    /// 账户类型<br />
    /// accountType<br />
    /// </summary>
    public IdentityAccountType[]? AccountTypes { get; }

    /// <summary>
    /// IP地址<br />
    /// IP Address<br />
    /// </summary>
    public virtual string? IPAddress
    {
        // Returns the parsed addresses joined by commas, not the raw text that was assigned, so
        // entries that failed to parse are gone.
        get => string.Join(",", AllowIPAddress.Select(ip => ip.ToString()));
        set
        {
            // A null, empty or whitespace value leaves the previous AllowIPAddress list unchanged
            // rather than clearing it.
            if (!string.IsNullOrWhiteSpace(value))
            {
                AllowIPAddress = value!.Trim().Split(new[] { ' ', ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s =>
                                 {
                                     _ = System.Net.IPAddress.TryParse(s.Trim(), out System.Net.IPAddress? address);

                                     return address;
                                 }).Where(ip => ip is not null).Cast<System.Net.IPAddress>().ToList();
            }
        }
    }

    /// <summary>
    /// UserAgent
    /// </summary>
    public virtual string? AllowProductInfo
    {
        get => string.Join(",", AllowUserAgent.Select(ua => ua.ToString()));
        set
        {
            if (!string.IsNullOrWhiteSpace(value))
            {
                // Tokens are split on the same separators, spaces included, and each must pass
                // ProductInfoHeaderValue.TryParse on its own to be kept.
                AllowUserAgent = value!.Trim().Split(new[] { ' ', ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries)
                                       .Select(s =>
                                       {
                                           ProductInfoHeaderValue.TryParse(s.Trim(), out ProductInfoHeaderValue? userAgent);

                                           return userAgent;
                                       }).Where(productInfo => productInfo is not null).Cast<ProductInfoHeaderValue>().ToList();
            }
        }
    }

    /// <summary>
    /// IP地址集合<br />
    /// IP Address collection
    /// </summary>
    public virtual IEnumerable<System.Net.IPAddress> AllowIPAddress { get; private set; } = [];

    /// <summary>
    /// UserAgent
    /// </summary>
    public virtual IEnumerable<ProductInfoHeaderValue> AllowUserAgent { get; private set; } = [];

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="accountTypes">账户类型，若账户类型为 <see langword="null"/> 或者空的数组，则只验证令牌，不验证账户类型</param>
    public AllowAccessAttribute(params string[] accountTypes)
    {
        if (accountTypes is not null)
        {
            // An empty array or all-blank names leave AccountTypes null.
            if (accountTypes.Count(a => !a.IsNullOrWhiteSpace()) > 0)
            {
                AccountTypes = accountTypes.Where(a => !a.IsNullOrWhiteSpace()).Select(a => new IdentityAccountType(a)).ToArray();
            }
        }
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="accountTypes">账户类型，若账户类型为 <see langword="null"/> 或者空的数组，则只验证令牌，不验证账户类型</param>
    public AllowAccessAttribute(string accountTypes)
    {
        if (!accountTypes.IsNullOrWhiteSpace())
        {
            // Splits on commas and semicolons, half- or full-width, but not on spaces; the
            // parameterless constructor passes an empty string, leaving AccountTypes null.
            AccountTypes = accountTypes.Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Where(a => !a.IsNullOrWhiteSpace()).Select(a => new IdentityAccountType(a)).ToArray();
        }
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public AllowAccessAttribute()
        : this(string.Empty)
    {
    }
}
