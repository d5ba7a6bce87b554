/*
 * Models the response envelope of an API call: an integer ErrorCode where the Success code means
 * the call worked, a message, an optional request URI and optional per-parameter errors. Static
 * factory methods build each outcome (success, unauthorized, forbidden, failure and invalid
 * parameters), each in a plain form and in an ApiResult<TData> form that also sets Data. Every
 * factory replaces a null or whitespace message with the text L.Get returns for an
 * outcome-specific key and fallback. Overloads without a message pass string.Empty to reach that
 * default, and the exception overloads reuse the message overloads before overwriting ErrorCode.
 */
using Microsoft.AspNetCore.Http;

namespace VelraTro.Model;

/// <summary>
/// API 接口 - 响应结果
/// </summary>
public class ApiResult
{
    /// <summary>
    /// 默认异常信息
    /// </summary>
    public const string DefaultExceptionMessage = "请求失败，请重试";

    /// <summary>
    /// 构造函数
    /// </summary>
    public ApiResult(HttpContext? httpContext)
    {
        // Only this constructor sets HttpContext; the static factories use the parameterless one,
        // so results they build carry no HttpContext.
        HttpContext = httpContext;
    }

    /// <summary>
    /// 构造函数
    /// </summary>
    public ApiResult() { }

    /// <summary>
    /// HTTP context
    /// </summary>
    protected HttpContext? HttpContext { get; private set; }

    /// <summary>
    /// 参数错误列表
    /// </summary>
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public virtual IEnumerable<ParameterError>? ParamErrors { get; set; }

    /// <summary>
    /// 错误代码（0代表请求成功，其他代表失败或请求失败）
    /// </summary>
    public virtual int ErrorCode { get; set; }

    /// <summary>
    /// 消息（成功或者失败的消息）
    /// </summary>
    public virtual string Message { get; set; }

    /// <summary>
    /// 当前请求地址
    /// </summary>
    [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    public virtual string? CurrentUri { get; set; }

    /// <summary>
    /// 是否成功
    /// </summary>
    [System.Runtime.Serialization.IgnoreDataMember]
    [Newtonsoft.Json.JsonIgnore]
    public virtual bool IsSuccessful => this.ErrorCode == (int)VelraTro.Model.ErrorCode.Success;


    /// <summary>
    /// 返回请求成功的结果
    /// </summary>
    /// <param name="message">成功返回后的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult SucceedResult(string message)
    {
        // Null, empty and whitespace messages all take the default text for the key
        // Operation_Successful.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Operation_Successful", "操作成功！");

        // Built through the parameterless constructor; ParamErrors and CurrentUri stay null and
        // are left out when serialized with Newtonsoft.Json.
        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Success,
            Message = message
        };
    }

    /// <summary>
    /// 返回请求成功的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult SucceedResult()
    {
        // Passing string.Empty sends the call through the default-message branch of the overload
        // above.
        return ApiResult.SucceedResult(string.Empty);
    }

    /// <summary>
    /// 返回请求成功的结果
    /// </summary>
    /// <typeparam name="TData">data数据的类型</typeparam>
    /// <param name="message">成功返回后的消息</param>
    /// <param name="data">接口返回的数据</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> SucceedResult<TData>(string message, TData data)
    {
        // The generic success form uses a different key, Request_Successful, than the plain form.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Request_Successful", "请求成功！");

        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Success,
            Message = message,
            Data = data
        };
    }

    /// <summary>
    /// 返回请求成功的结果
    /// </summary>
    /// <typeparam name="TData">data数据的类型</typeparam>
    /// <param name="data">接口返回的数据</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> SucceedResult<TData>(TData data)
    {
        // Resolves to SucceedResult<TData>(string, TData), so the message becomes the
        // Request_Successful default and data is kept as given, null included.
        return ApiResult.SucceedResult(string.Empty, data);
    }

    /// <summary>
    /// 返回未授权的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult UnauthorizedResult(string message)
    {
        // Defaults to the Unauthorized key; the generic overload below uses the same key and
        // fallback text.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Unauthorized", "未授权，已拒绝此请求。");

        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Unauthorized,
            Message = message
        };
    }

    /// <summary>
    /// 返回未授权的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> UnauthorizedResult<TData>(string message)
    {
        // Data is set to default explicitly, which is null for reference types and the zero value
        // for value types.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Unauthorized", "未授权，已拒绝此请求。");

        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Unauthorized,
            Message = message,
            Data = default
        };
    }

    /// <summary>
    /// 返回未授权的请求结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult UnauthorizedResult()
    {
        return ApiResult.UnauthorizedResult(message: string.Empty);
    }

    /// <summary>
    /// 返回未授权的请求结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> UnauthorizedResult<TData>()
    {
        return ApiResult.UnauthorizedResult<TData>(string.Empty);
    }

    /// <summary>
    /// 返回拒绝请求的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult ForbiddenResult(string message)
    {
        // Forbidden results share one default key, Insufficient_Permissions, in both the plain and
        // generic forms.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Insufficient_Permissions", "权限不足,拒绝请求。");

        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Forbidden,
            Message = message
        };
    }

    /// <summary>
    /// 返回拒绝请求的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> ForbiddenResult<TData>(string message)
    {
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Insufficient_Permissions", "权限不足,拒绝请求。");

        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Forbidden,
            Message = message,
            Data = default
        };
    }

    /// <summary>
    /// 返回拒绝请求的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult ForbiddenResult()
    {
        return ApiResult.ForbiddenResult(string.Empty);
    }

    /// <summary>
    /// 返回拒绝请求的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> ForbiddenResult<TData>()
    {
        return ApiResult.ForbiddenResult<TData>(string.Empty);
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult FailureResult(string message)
    {
        // The fallback passed to L.Get is DefaultExceptionMessage, the same constant the generic
        // failure overload uses.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Exception_Default_Message", DefaultExceptionMessage);

        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Fail,
            Message = message
        };
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> FailureResult<TData>(string message)
    {
        // Delegates to the (message, data) overload with default(TData), so message defaulting for
        // generic failures happens in one place.
        return ApiResult.FailureResult(message, default(TData));
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="data">数据</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> FailureResult<TData>(string message, TData? data)
    {
        // Null, empty or whitespace messages get the DefaultExceptionMessage-based default; data
        // is stored as given.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Exception_Default_Message", DefaultExceptionMessage);

        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.Fail,
            Message = message,
            Data = data
        };
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult FailureResult()
    {
        return ApiResult.FailureResult(string.Empty);
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> FailureResult<TData>()
    {
        // string.Empty leads to the DefaultExceptionMessage-based default in the (message, data)
        // overload.
        return FailureResult<TData>(string.Empty);
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="exception">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult FailureResult(Exception exception)
    {
        // The exception's Message becomes the response message; if it is blank, the failure
        // default is used instead.
        var result = ApiResult.FailureResult(exception.Message);
        // ErrorCode is overwritten after the Fail code that FailureResult set: a BusinessException
        // supplies its own code, and any other exception maps to ErrorCode.Exception.
        result.ErrorCode = exception is BusinessException be ? be.ErrorCode : (int)VelraTro.Model.ErrorCode.Exception;
        return result;
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="exception">返回的消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> FailureResult<TData>(Exception exception)
    {
        // Same code overwrite as the plain exception overload; Data stays default(TData).
        var result = ApiResult.FailureResult<TData>(exception.Message);
        result.ErrorCode = exception is BusinessException be ? be.ErrorCode : (int)VelraTro.Model.ErrorCode.Exception;
        return result;
    }

    /// <summary>
    /// 返回请求异常的结果
    /// </summary>
    /// <param name="exception">返回的消息</param>
    /// <param name="data">数据</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> FailureResult<TData>(Exception exception, TData? data)
    {
        // Keeps the supplied data while taking the message and code from the exception, as in the
        // overloads above.
        var result = ApiResult.FailureResult<TData>(exception.Message, data);
        result.ErrorCode = exception is BusinessException be ? be.ErrorCode : (int)VelraTro.Model.ErrorCode.Exception;
        return result;
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="errors">参数错误列表</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult InvalidResult(string message, IList<ParameterError> errors)
    {
        // The errors list is assigned as given without filtering, so a null list leaves
        // ParamErrors null and an empty list is kept empty.
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Invalid_Request_Data", "请求数据无效！");

        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.ParameterInvalid,
            Message = message,
            ParamErrors = errors
        };
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="field">参数名称</param>
    /// <param name="errorMessage">错误消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult InvalidResult(string message, string field, string errorMessage)
    {
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Invalid_Request_Data", "请求数据无效！");

        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.ParameterInvalid,
            Message = message,
            ParamErrors = new List<ParameterError>
            {
                new ParameterError
                {
                    // Builds a single ParameterError whose only message is errorMessage; field and
                    // errorMessage are not checked for blank values, unlike the dictionary
                    // overload.
                    ParamName = field,
                    ErrorMessages = [errorMessage]
                }
            }
        };
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="message">返回的消息</param>
    /// <param name="errors">参数错误字典</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult InvalidResult(string message, IDictionary<string, string> errors)
    {
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Invalid_Request_Data", "请求数据无效！");

        // The list is created lazily, so if no entry survives the filter, ParamErrors stays null
        // and Newtonsoft.Json omits it.
        List<ParameterError>? paramErrors = null;
        if (errors != null && errors.Count > 0)
        {
            foreach (var item in errors)
            {
                var key = item.Key;
                var msg = item.Value;
                // Entries with a blank key or a blank message are dropped; for {"name":
                // "required", "age": " "} only name yields a ParameterError.
                if (string.IsNullOrWhiteSpace(key)) { continue; }
                if (string.IsNullOrWhiteSpace(msg)) { continue; }

                paramErrors ??= [];
                paramErrors.Add(new ParameterError
                {
                    ParamName = key,
                    ErrorMessages = [msg]
                });
            }
        }

        // ErrorCode is ParameterInvalid even when every entry was filtered out or the dictionary
        // was null.
        return new ApiResult
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.ParameterInvalid,
            Message = message,
            ParamErrors = paramErrors
        };
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <typeparam name="TData"></typeparam>
    /// <param name="message">返回的消息</param>
    /// <param name="errors">参数错误列表</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> InvalidResult<TData>(string message, IList<ParameterError> errors)
    {
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Invalid_Request_Data", "请求数据无效！");

        // Generic twin of the IList overload: errors is assigned as given and Data is left at its
        // default.
        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.ParameterInvalid,
            Message = message,
            ParamErrors = errors,
            Data = default
        };
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <typeparam name="TData"></typeparam>
    /// <param name="message">返回的消息</param>
    /// <param name="field">参数名称</param>
    /// <param name="errorMessage">错误消息</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> InvalidResult<TData>(string message, string field, string errorMessage)
    {
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Invalid_Request_Data", "请求数据无效！");

        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.ParameterInvalid,
            Message = message,
            ParamErrors = new List<ParameterError>
            {
                new ParameterError
                {
                    // Same single-error shape as the plain (message, field, errorMessage)
                    // overload, with Data at its default.
                    ParamName = field,
                    ErrorMessages = [errorMessage]
                }
            },
            Data = default
        };
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <typeparam name="TData"></typeparam>
    /// <param name="message">返回的消息</param>
    /// <param name="errors">参数错误字典</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> InvalidResult<TData>(string message, IDictionary<string, string> errors)
    {
        if (string.IsNullOrWhiteSpace(message))
            message = L.Get("Invalid_Request_Data", "请求数据无效！");

        List<ParameterError>? paramErrors = null;
        if (errors != null && errors.Count > 0)
        {
            foreach (var item in errors)
            {
                var key = item.Key;
                var msg = item.Value;
                // Same filtering as the plain dictionary overload: blank keys or messages are
                // skipped, and a dictionary with no usable entries leaves ParamErrors null.
                if (string.IsNullOrWhiteSpace(key)) { continue; }
                if (string.IsNullOrWhiteSpace(msg)) { continue; }

                paramErrors ??= [];
                paramErrors.Add(new ParameterError
                {
                    ParamName = key,
                    ErrorMessages = [msg]
                });
            }
        }

        return new ApiResult<TData>
        {
            ErrorCode = (int)VelraTro.Model.ErrorCode.ParameterInvalid,
            Message = message,
            ParamErrors = paramErrors,
            Data = default
        };
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <param name="errors">参数错误列表</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult InvalidResult(IList<ParameterError> errors)
    {
        // Uses the Invalid_Request_Data default message with the given errors.
        return ApiResult.InvalidResult(string.Empty, errors);
    }

    /// <summary>
    /// 返回请求参数无效的请求结果
    /// </summary>
    /// <typeparam name="TData">data数据的类型</typeparam>
    /// <param name="errors">参数错误列表</param>
    /// <returns>API接口响应结果</returns>
    public static ApiResult<TData> InvalidResult<TData>(IList<ParameterError> errors)
    {
        // Generic form of the call above; Data stays default(TData).
        return ApiResult.InvalidResult<TData>(string.Empty, errors);
    }
}
