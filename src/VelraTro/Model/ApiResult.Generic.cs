using Microsoft.AspNetCore.Http;

namespace VelraTro.Model;

/// <summary>
/// API 接口 - 响应结果
/// </summary>
/// <typeparam name="TData">Data的类型</typeparam>
public class ApiResult<TData> : ApiResult, IApiResultWithData
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public ApiResult(HttpContext? httpContext) : base(httpContext) { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public ApiResult() : base() { }


    /// <summary>
    /// 接口返回的数据
    /// </summary>
    public virtual TData? Data { get; set; }

    /// <summary>
    /// 接口返回的数据
    /// </summary>
    [Newtonsoft.Json.JsonIgnore]
    public virtual object? DataObject => this.Data;

    /// <summary>
    /// 返回请求成功的结果
    /// </summary>
    /// <param name="message">成功返回后的消息</param>
    /// <param name="data">接口返回的数据</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> SucceedResult(string message, TData data)
    {
        return ApiResult.SucceedResult(message, data);
    }

    /// <summary>
    /// 返回请求成功的结果
    /// </summary>
    /// <param name="data">接口返回的数据</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> SucceedResult(TData data)
    {
        return ApiResult<TData>.SucceedResult(string.Empty, data);
    }

    /// <summary>
    /// 返回未授权的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> UnauthorizedResult(string message)
    {
        return ApiResult.UnauthorizedResult<TData>(message);
    }

    /// <summary>
    /// 返回未授权的请求结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> UnauthorizedResult()
    {
        return ApiResult.UnauthorizedResult<TData>();
    }

    /// <summary>
    /// 返回拒绝请求的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> ForbiddenResult(string message)
    {
        return ApiResult.ForbiddenResult<TData>(message);
    }

    /// <summary>
    /// 返回拒绝请求的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> ForbiddenResult()
    {
        return ApiResult.ForbiddenResult<TData>();
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> FailureResult(string message)
    {
        return ApiResult.FailureResult<TData>(message, default);
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="data">数据</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> FailureResult(string message, TData data)
    {
        return ApiResult.FailureResult(message, data);
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="exception">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> FailureResult(Exception exception)
    {
        var result = ApiResult<TData>.FailureResult(exception.Message);
        result.ErrorCode = exception is BusinessException be ? be.ErrorCode : (int)VelraTro.Model.ErrorCode.Exception;
        return result;
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="exception">返回的消息</param>
    /// <param name="data">数据</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> FailureResult(Exception exception, TData? data)
    {
        var result = ApiResult<TData>.FailureResult(exception.Message, data);
        result.ErrorCode = exception is BusinessException be ? be.ErrorCode : (int)VelraTro.Model.ErrorCode.Exception;
        return result;
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> FailureResult()
    {
        return ApiResult<TData>.FailureResult(string.Empty);
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="errors">参数错误列表</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> InvalidResult(string message, IList<ParameterError> errors)
    {
        return ApiResult.InvalidResult<TData>(message, errors);
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="errors">参数错误列表</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> InvalidResult(IList<ParameterError> errors)
    {
        return ApiResult.InvalidResult<TData>(string.Empty, errors);
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="field">参数名称</param>
    /// <param name="errorMessage">错误消息</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> InvalidResult(string message, string field, string errorMessage)
    {
        return ApiResult.InvalidResult<TData>(message, field, errorMessage);
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="errors">参数错误字典</param>
    /// <returns>API接口响应结果</returns>
    public static new ApiResult<TData> InvalidResult(string message, IDictionary<string, string> errors)
    {
        return ApiResult.InvalidResult<TData>(message, errors);
    }
}
