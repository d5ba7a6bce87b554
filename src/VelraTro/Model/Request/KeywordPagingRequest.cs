namespace VelraTro.Model.Request;

/// <summary>
/// 基础关键字分页数据请求参数
/// </summary>
public class KeywordPagingRequest : PagingRequest
{
    /// <summary>
    /// 搜索关键字
    /// </summary>
    public virtual string? Keyword { get; set; }
}
