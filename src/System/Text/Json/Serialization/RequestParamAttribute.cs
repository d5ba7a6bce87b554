namespace System.Text.Json.Serialization;

/// <summary>
/// HTTP请求参数属性
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public sealed class RequestParamAttribute : Attribute
{
}
