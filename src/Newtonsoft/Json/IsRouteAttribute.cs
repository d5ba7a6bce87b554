namespace Newtonsoft.Json
{
    /// <summary>
    /// Marks a request parameter as a route value.
    /// </summary>
    public sealed class IsRouteAttribute : System.Attribute
    {
    }

    /// <summary>
    /// Marks a field or property as a request parameter.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field | System.AttributeTargets.Property, AllowMultiple = false)]
    public sealed class RequestParamAttribute : System.Attribute
    {
    }
}
