namespace System.Text.Json.Serialization;

/// <summary>
/// 路由属性
/// </summary>
public sealed class IsRouteAttribute : Attribute
{
}
