using System.ComponentModel;

namespace VelraTro.Model;

/// <summary>
/// 数据库访问权限
/// </summary>
public enum DatabaseAccess
{
    /// <summary>
    /// 读
    /// </summary>
    [Description("读取")]
    Read = 1,

    /// <summary>
    /// 写
    /// </summary>
    [Description("写入")]
    Write = 2,

    /// <summary>
    /// 读写
    /// </summary>
    [Description("读写")]
    ReadWrite = 3,
}
