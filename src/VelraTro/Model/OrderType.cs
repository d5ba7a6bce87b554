using System.ComponentModel;

namespace VelraTro.Model;

/// <summary>
/// 数据排序规则
/// </summary>
public enum OrderType
{
    /// <summary>
    /// 升序
    /// </summary>
    [Description("升序")]
    ASC,

    /// <summary>
    /// 降序
    /// </summary>
    [Description("降序")]
    DESC,
}
