using System.Text.Json.Serialization;

namespace VelraTro.Model.Request;

/// <summary>
/// 请求数据风格
/// </summary>
public abstract class BaseWebRequest : IRequest
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public BaseWebRequest(string url)
    {
        URL = url;
    }

    /// <summary>
    /// 请求路径
    /// </summary>
    [JsonIgnore]
    [SignIgnore]
    public virtual string URL { get; private set; }

    /// <summary>
    /// 令牌值
    /// </summary>
    [JsonIgnore]
    [SignIgnore]
    public virtual string? Token { get; set; }

    /// <summary>
    /// 令牌类型
    /// </summary>
    [JsonIgnore]
    [SignIgnore]
    public virtual string? TokenType { get; set; }
}
