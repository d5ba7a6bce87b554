using System.ComponentModel;

namespace VelraTro.Model;

/// <summary>
/// 平台类型
/// </summary>
public enum PlatformType
{
    /// <summary>
    /// 微信支付
    /// </summary>
    [Description("微信")]
    WeChat = 1,

    /// <summary>
    /// 支付宝
    /// </summary>
    [Description("支付宝")]
    Alipay = 2,
}
