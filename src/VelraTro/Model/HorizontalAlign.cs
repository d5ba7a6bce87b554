using System.ComponentModel;

namespace VelraTro.Model;

/// <summary>
/// 水平方向对齐方式
/// </summary>
public enum HorizontalAlign
{
    /// <summary>
    /// 左侧
    /// </summary>
    [Description("左侧对齐")]
    Left,

    /// <summary>
    /// 中心
    /// </summary>
    [Description("中心对齐")]
    Center,

    /// <summary>
    /// 右侧
    /// </summary>
    [Description("右侧对齐")]
    Right,
}

/// <summary>
/// 垂直方向对齐方式
/// </summary>
public enum VerticalAlign
{
    /// <summary>
    /// 顶端对齐
    /// </summary>
    [Description("顶端对齐")]
    Top,

    /// <summary>
    /// 中心
    /// </summary>
    [Description("中心对齐")]
    Center,

    /// <summary>
    /// 底端对齐
    /// </summary>
    [Description("底端对齐")]
    Bottom,
}
