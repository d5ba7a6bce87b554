using System.ComponentModel;

namespace VelraTro.Model;

/// <summary>
/// 正式环境的下要防止响应头联想出错误代码含义
/// 响应给前端的错误代码采用如下规范：
///     1) 成功：0
///     2) 异常：400 ~ 1000
///     3) 认证：1001 ~ 1999
///     4) 非法：2000 ~ 2999，待至3000
///     5) 公有：5000 ~ 5999
///     6) 私有：6000 ~ 7499
///     7) 业务内部状态：7001 ~ 8888
///     8) 第三方接口请求状态码：9001 ~ 9999
/// </summary>
public enum ErrorCode
{
    /// <summary>
    /// 成功
    /// </summary>
    [Description("执行成功")]
    Success = 0,

    /// <summary>
    /// 失败
    /// </summary>
    [Description("执行失败")]
    Fail = 400,

    /// <summary>
    /// 未授权
    /// </summary>
    [Description("未授权")]
    Unauthorized = 401,

    /// <summary>
    /// 权限不足，拒绝请求
    /// </summary>
    [Description("权限不足，拒绝请求")]
    Forbidden = 403,

    /// <summary>
    /// 已被禁用，拒绝请求
    /// </summary>
    [Description("已被禁用，拒绝请求")]
    Disabled = 405,

    /// <summary>
    /// 已被锁定，拒绝请求
    /// </summary>
    [Description("已被锁定，拒绝请求")]
    Locked = 406,

    /// <summary>
    /// 已到期，拒绝请求
    /// </summary>
    [Description("已到期，拒绝请求")]
    Expired = 407,

    /// <summary>
    /// 未签约，拒绝请求
    /// </summary>
    [Description("未签约，拒绝请求")]
    Unsigned = 408,

    /// <summary>
    /// 未完成，拒绝请求
    /// </summary>
    [Description("未完成，拒绝请求")]
    Uncompleted = 409,

    /// <summary>
    /// 程序执行异常
    /// </summary>
    [Description("程序执行异常")]
    Exception = 1001,

    /// <summary>
    /// Token 生成失败
    /// </summary>
    [Description("Token 生成失败")]
    TokenFailed = 1002,

    /// <summary>
    /// 缺少必填参数
    /// </summary>
    [Description("缺少必填参数")]
    ParameterRequired = 2001,

    /// <summary>
    /// 参数格式错误
    /// </summary>
    [Description("参数格式错误")]
    ParameterInvalid = 2002,

    /// <summary>
    /// 缺少 token
    /// </summary>
    [Description("缺少 token")]
    TokenRequired = 2003,

    /// <summary>
    /// token 已过期
    /// </summary>
    [Description("token 已过期")]
    TokenHasExpired = 3001,

    /// <summary>
    /// 响应超时
    /// </summary>
    [Description("响应超时")]
    Timeout = 4001,

    /// <summary>
    /// 存在相同的账号
    /// </summary>
    [Description("存在相同的账号")]
    AccountExists = 5001,

    /// <summary>
    /// 密码信息相关错误
    /// </summary>
    [Description("密码信息相关错误")]
    PasswordFailed = 5003,

    /// <summary>
    /// 商户没有创建会员卡
    /// </summary>
    [Description("商户没有创建会员卡")]
    NotCreateMembershipCard = 5004,

    /// <summary>
    /// 商户还没向微信提交子商户资料
    /// </summary>
    [Description("商户还没向微信提交子商户资料")]
    UncommittedData = 5005,

    /// <summary>
    /// 商户余额不足
    /// </summary>
    [Description("商户余额不足")]
    InsufficientBalance = 5006,

    /// <summary>
    /// 输入的数量过大
    /// </summary>
    [Description("输入的数量过大")]
    InputNummberExcess = 5007,

    /// <summary>
    /// 商户卡券库存不足
    /// </summary>
    [Description("商户卡券库存不足")]
    CouponsOutOfStock = 5008,

    /// <summary>
    /// 输入的数字不合理
    /// </summary>
    [Description("输入的数字不合理")]
    InputNummberUnreasonableness = 5009,

    /// <summary>
    /// 商户不存在
    /// </summary>
    [Description("商户不存在")]
    MerchantNotExist = 5010,

    /// <summary>
    /// 超过当前类型规则设定次数
    /// </summary>
    [Description("超过当前类型规则设定次数")]
    TimesOut = 5011,

    /// <summary>
    /// 未执行任何修改操作
    /// </summary>
    [Description("未执行任何修改操作")]
    Unmodified = 5012,

    /// <summary>
    /// 商户还未创建过优惠券规则
    /// </summary>
    [Description("商户还未创建过优惠券规则")]
    NotCreateRule = 5013,

    /// <summary>
    /// 卡券信息不存在
    /// </summary>
    [Description("卡券信息不存在")]
    CouponsNotExists = 5014,

    /// <summary>
    /// 商户还未创建门店
    /// </summary>
    [Description("商户还未创建门店")]
    NetCreateShop = 5015,

    /// <summary>
    /// 无效规则设定
    /// </summary>
    [Description("无效规则设定")]
    InvalidRuleSet = 5016,

    /// <summary>
    /// 卡券审核未通过
    /// </summary>
    [Description("卡券审核未通过")]
    CouponsNotPass = 5017,

    /// <summary>
    /// 账号不存在
    /// </summary>
    [Description("账号不存在")]
    AccountNotExists = 5018,

    /// <summary>
    /// 规则设定排序位移功能相关错误
    /// </summary>
    [Description("规则设定排序位移功能相关错误")]
    RuleSetSortFailed = 5019,

    /// <summary>
    /// 封面背景图不存在
    /// </summary>
    [Description("封面背景图不存在")]
    CoverNotExists = 5020,

    /// <summary>
    /// 用户已绑定门店店长
    /// </summary>
    [Description("用户已绑定门店店长")]
    UserBoundedShopManager = 5021,

    /// <summary>
    /// 不符合业务规则
    /// </summary>
    [Description("不符合业务规则")]
    IncompatibleBusinessRules = 6001,
}
