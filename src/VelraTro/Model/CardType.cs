using System.ComponentModel;

namespace VelraTro.Model;

/// <summary>
/// 证件类型
/// </summary>
public enum CardType
{
    /// <summary>
    /// 身份证
    /// </summary>
    [Description("身份证")]
    NRIC = 1,

    /// <summary>
    /// 护照
    /// </summary>
    [Description("护照")]
    Passport = 3,
}
