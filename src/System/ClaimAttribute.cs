using System.Security.Claims;

namespace System;

/// <summary>
/// 声明类型特性<br />
/// 在属性或字段上<b style="color:red">［声明类型］</b>， 解析声明数据时, 获取 <b style="color:red">［声明类型］</b> 对应的值，然后再赋值给属性或字段。<br />
/// Claim Type Attributes<br />
/// On a property or field <b style="color:red">["Claim Type"]</b>, When parsing the claim data,
/// get the corresponding value of the <b style="color:red">["Claim Type"]</b>, and then assign it to the
/// property or field.
/// </summary>
[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class ClaimAttribute : Attribute
{
    /// <summary>
    /// 声明类型<br />
    /// ClaimType
    /// </summary>
    public virtual string ClaimType { get; private set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="claimType">声明类型</param>
    public ClaimAttribute(string claimType)
    {
        if (!string.IsNullOrWhiteSpace(claimType))
            this.ClaimType = claimType.Trim();
        else
            this.ClaimType = string.Empty;
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public ClaimAttribute()
        : this(string.Empty)
    {
    }
}
