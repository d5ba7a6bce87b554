/*
 * Extension methods on HttpContext that build ApiResult and ApiResult<TData> replies, one family
 * per outcome: success with ErrorCode 0, unauthorized with 401, forbidden with 403, failure with
 * 400 or an exception-derived code, and invalid input with 2002 plus per-parameter errors. Each
 * family has a core overload that takes a message, and shorter overloads that pass string.Empty so
 * the core overload fills in its default text. A null, empty or whitespace-only message is always
 * replaced: most defaults come from L.Get with a key and a fallback text, while failure uses a
 * fixed literal. The generic overloads mirror the non-generic ones, and Data stays default(TData)
 * unless the caller passes data to a success or failure overload.
 */
using Microsoft.AspNetCore.Http;

namespace VelraTro.Model
{
    /// <summary>
    /// 表示Api接口结果的扩展方法
    /// </summary>
    public static class ApiResultExtentions
    {
        /// <summary>
        /// 返回操作成功的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">操作成功的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult SucceedResult(this HttpContext httpContext, string message)
        {
            // IsNullOrWhiteSpace treats null, "" and "   " the same way, so both the message-less
            // overload's string.Empty and a caller's blank text receive the default.
            if (string.IsNullOrWhiteSpace(message))
            {
                // The non-generic success default reads key Operation_Successful, but the generic
                // overload below reads Request_Successful, so the two default texts can differ.
                message = L.Get("Operation_Successful", "操作成功！");
            }
            // Every success overload sets ErrorCode 0. This result has no Data, so a caller that
            // needs a payload must use the generic overload.
            return new ApiResult(httpContext) { ErrorCode = (int)ErrorCode.Success, Message = message };
        }
        /// <summary>
        /// 返回操作成功的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult SucceedResult(this HttpContext httpContext) => httpContext.SucceedResult(string.Empty);
        /// <summary>
        /// 返回操作成功的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">操作成功的消息</param>
        /// <param name="data">响应数据值</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> SucceedResult<TData>(this HttpContext httpContext, string message, TData data)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                // The key differs from the non-generic success overload's key, as noted there.
                message = L.Get("Request_Successful", "请求成功！");
            }
            // data is stored as given, even when it is null or default(TData). Only the message is
            // defaulted.
            return new ApiResult<TData>(httpContext) { ErrorCode = (int)ErrorCode.Success, Message = message, Data = data };
        }
        /// <summary>
        /// 返回操作成功的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="data">响应数据值</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> SucceedResult<TData>(this HttpContext httpContext, TData data) => httpContext.SucceedResult(string.Empty, data);
        /// <summary>
        /// 返回未授权访问的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">未授权访问的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult UnauthorizedResult(this HttpContext httpContext, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                // Same key and fallback as the generic unauthorized overload, so both produce
                // identical default text.
                message = L.Get("Unauthorized", "未授权，已拒绝此请求。");
            }
            // ErrorCode 401 is set only on the returned object. Nothing in this method writes to
            // httpContext.Response.
            return new ApiResult(httpContext) { ErrorCode = (int)ErrorCode.Unauthorized, Message = message };
        }
        /// <summary>
        /// 返回未授权访问的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">未授权访问的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> UnauthorizedResult<TData>(this HttpContext httpContext, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Unauthorized", "未授权，已拒绝此请求。");
            }
            // Data = default gives null for reference types and the zero value for value types,
            // e.g. 0 in an ApiResult<int>.
            return new ApiResult<TData>(httpContext) { ErrorCode = (int)ErrorCode.Unauthorized, Message = message, Data = default };
        }
        /// <summary>
        /// 返回未授权访问的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult UnauthorizedResult(this HttpContext httpContext) => httpContext.UnauthorizedResult(string.Empty);
        /// <summary>
        /// 返回未授权访问的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> UnauthorizedResult<TData>(this HttpContext httpContext) => httpContext.UnauthorizedResult<TData>(string.Empty);
        /// <summary>
        /// 返回访问被拒绝的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">访问被拒绝的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult ForbiddenResult(this HttpContext httpContext, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                // The forbidden default uses key Insufficient_Permissions in both the generic and
                // non-generic overloads.
                message = L.Get("Insufficient_Permissions", "权限不足,拒绝请求。");
            }
            // 403 is set on the result only, as in the unauthorized family.
            return new ApiResult(httpContext) { ErrorCode = (int)ErrorCode.Forbidden, Message = message };
        }
        /// <summary>
        /// 返回访问被拒绝的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">访问被拒绝的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> ForbiddenResult<TData>(this HttpContext httpContext, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Insufficient_Permissions", "权限不足,拒绝请求。");
            }
            return new ApiResult<TData>(httpContext) { ErrorCode = (int)ErrorCode.Forbidden, Message = message, Data = default };
        }
        /// <summary>
        /// 返回访问被拒绝的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult ForbiddenResult(this HttpContext httpContext) => httpContext.ForbiddenResult(string.Empty);
        /// <summary>
        /// 返回访问被拒绝的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> ForbiddenResult<TData>(this HttpContext httpContext) => httpContext.ForbiddenResult<TData>(string.Empty);
        /// <summary>
        /// 返回请求失败的结果，无响应数据
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">请求失败的消息</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult FailureResult(this HttpContext httpContext, string message)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                // Unlike the other families, the failure default is a fixed literal and isn't
                // looked up through L.Get.
                message = "请求失败，请重试";
            }
            // 400 is only a starting code: the Exception overloads below overwrite it after this
            // returns.
            return new ApiResult(httpContext) { ErrorCode = (int)ErrorCode.Fail, Message = message };
        }
        /// <summary>
        /// 返回请求失败的结果，无响应数据
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">请求失败的消息</param>
        /// <returns>返回一个包含响应数据的<see cref="ApiResult{TData}"/>对象</returns>
        public static ApiResult<TData> FailureResult<TData>(this HttpContext httpContext, string message) => httpContext.FailureResult<TData>(message, default);
        /// <summary>
        /// 返回请求失败的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">请求失败的消息</param>
        /// <param name="data">响应数据值</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> FailureResult<TData>(this HttpContext httpContext, string message, TData data)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = "请求失败，请重试";
            }
            // data can carry output alongside the failure and is passed through unchanged.
            return new ApiResult<TData>(httpContext) { ErrorCode = (int)ErrorCode.Fail, Message = message, Data = data };
        }
        /// <summary>
        /// 返回请求失败的结果，无响应数据
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult FailureResult(this HttpContext httpContext) => httpContext.FailureResult(string.Empty);
        /// <summary>
        /// 返回请求失败的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <returns>返回一个包含响应数据的<see cref="ApiResult{TData}"/>对象</returns>
        public static ApiResult<TData> FailureResult<TData>(this HttpContext httpContext) => httpContext.FailureResult<TData>(string.Empty);
        /// <summary>
        /// 返回请求失败的结果，无响应数据
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="exception">处理请求发生的异常</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult FailureResult(this HttpContext httpContext, Exception exception)
        {
            // exception must not be null, because reading Message on null throws
            // NullReferenceException before any result is built.
            // Routing through FailureResult(string) means an exception whose Message is blank
            // still gets the default retry text.
            var result = httpContext.FailureResult(exception.Message);
            // This overwrites the 400 set above. A BusinessException supplies its own ErrorCode
            // and any other exception gets 1001. Example: new InvalidOperationException("x")
            // yields ErrorCode 1001 with Message "x".
            result.ErrorCode = exception is BusinessException businessException ? businessException.ErrorCode : (int)ErrorCode.Exception;
            return result;
        }
        /// <summary>
        /// 返回请求失败的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="exception">处理请求发生的异常</param>
        /// <returns>返回一个包含响应数据的<see cref="ApiResult{TData}"/>对象</returns>
        public static ApiResult<TData> FailureResult<TData>(this HttpContext httpContext, Exception exception)
        {
            // This goes through FailureResult<TData>(string), which passes default data on, so
            // Data ends up as default(TData).
            var result = httpContext.FailureResult<TData>(exception.Message);
            // The code is chosen the same way as in the non-generic overload: a
            // BusinessException's own code wins, otherwise 1001.
            result.ErrorCode = exception is BusinessException businessException ? businessException.ErrorCode : (int)ErrorCode.Exception;
            return result;
        }
        /// <summary>
        /// 返回请求失败的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="exception">处理请求发生的异常</param>
        /// <param name="data">响应数据值</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> FailureResult<TData>(this HttpContext httpContext, Exception exception, TData data)
        {
            // Type inference selects FailureResult<TData>(string, TData), so data is kept while
            // the message still gets the blank check.
            var result = httpContext.FailureResult(exception.Message, data);
            result.ErrorCode = exception is BusinessException businessException ? businessException.ErrorCode : (int)ErrorCode.Exception;
            return result;
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">因无效请求的消息</param>
        /// <param name="errors">因无效请求错误的消息</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult InvalidResult(this HttpContext httpContext, string message, IList<ParameterError> errors)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Invalid_Request_Data", "请求数据无效！");
            }
            // errors is assigned exactly as passed, null or empty included. Nothing is filtered
            // here, unlike the dictionary overload.
            return new ApiResult(httpContext) { ErrorCode = (int)ErrorCode.ParameterInvalid, Message = message, ParamErrors = errors };
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">因无效请求的消息</param>
        /// <param name="field">因无效请求错误的参数字段</param>
        /// <param name="errorMessage">因无效请求错误的消息</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult InvalidResult(this HttpContext httpContext, string message, string field, string errorMessage)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Invalid_Request_Data", "请求数据无效！");
            }
            // This always builds exactly one ParameterError, even when field or errorMessage is
            // null or blank.
            return new ApiResult(httpContext)
            {
                ErrorCode = (int)ErrorCode.ParameterInvalid,
                Message = message,
                ParamErrors = new List<ParameterError>()
                {
                    new() {
                        // The one-element message list goes through ParameterError.ErrorMessages'
                        // setter, which may swap the text for an L.Text entry.
                        ParamName = field,
                        ErrorMessages = [errorMessage]
                    }
                }
            };
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">因无效请求的消息</param>
        /// <param name="errors">因无效请求错误的消息</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult InvalidResult(this HttpContext httpContext, string message, IDictionary<string, string> errors)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Invalid_Request_Data", "请求数据无效！");
            }
            // The list stays null unless at least one usable entry is found, so a null, empty or
            // all-blank dictionary yields ParamErrors = null rather than an empty list.
            List<ParameterError> parameterErrors = null;
            // This property pattern is false both for a null dictionary and for Count 0, so the
            // loop is skipped in either case.
            if (errors is { Count: > 0 })
            {
                foreach (var error in errors)
                {
                    // Entries with a blank key or a blank value are dropped silently. Example:
                    // {"Name":"required", "":"x", "Age":" "} produces a single ParameterError for
                    // Name.
                    if (!string.IsNullOrWhiteSpace(error.Key) && !string.IsNullOrWhiteSpace(error.Value))
                    {
                        // The list is created lazily when the first entry is kept.
                        parameterErrors ??= [];
                        // Each kept entry becomes its own ParameterError with one message, because
                        // a dictionary holds only one value per key.
                        parameterErrors.Add(new()
                        {
                            ParamName = error.Key,
                            ErrorMessages = [error.Value]
                        });
                    }
                }
            }
            // ErrorCode 2002 is shared by every invalid-input overload, whichever way the errors
            // were supplied.
            return new ApiResult(httpContext) { ErrorCode = (int)ErrorCode.ParameterInvalid, Message = message, ParamErrors = parameterErrors };
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">因无效请求的消息</param>
        /// <param name="errors">因无效请求错误的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> InvalidResult<TData>(this HttpContext httpContext, string message, IList<ParameterError> errors)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Invalid_Request_Data", "请求数据无效！");
            }
            // The list is stored as passed, as in the non-generic list overload, and Data is left
            // at default.
            return new ApiResult<TData>(httpContext) { ErrorCode = (int)ErrorCode.ParameterInvalid, Message = message, ParamErrors = errors, Data = default };
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">因无效请求的消息</param>
        /// <param name="field">因无效请求错误的参数字段</param>
        /// <param name="errorMessage">因无效请求错误的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> InvalidResult<TData>(this HttpContext httpContext, string message, string field, string errorMessage)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Invalid_Request_Data", "请求数据无效！");
            }
            // This has the same single-error shape as the non-generic field overload, plus Data =
            // default.
            return new ApiResult<TData>(httpContext)
            {
                ErrorCode = (int)ErrorCode.ParameterInvalid,
                Message = message,
                ParamErrors = new List<ParameterError>()
                {
                    new() {
                        ParamName = field,
                        ErrorMessages = [errorMessage]
                    }
                },
                Data = default
            };
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <typeparam name="TData">响应数据的类型</typeparam>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="message">因无效请求的消息</param>
        /// <param name="errors">因无效请求错误的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> InvalidResult<TData>(this HttpContext httpContext, string message, IDictionary<string, string> errors)
        {
            if (string.IsNullOrWhiteSpace(message))
            {
                message = L.Get("Invalid_Request_Data", "请求数据无效！");
            }
            // This uses the same lazy list as the non-generic dictionary overload: it stays null
            // when no entry has both a non-blank key and a non-blank value.
            List<ParameterError> parameterErrors = null;
            if (errors is { Count: > 0 })
            {
                foreach (var error in errors)
                {
                    if (!string.IsNullOrWhiteSpace(error.Key) && !string.IsNullOrWhiteSpace(error.Value))
                    {
                        parameterErrors ??= [];
                        parameterErrors.Add(new()
                        {
                            ParamName = error.Key,
                            ErrorMessages = [error.Value]
                        });
                    }
                }
            }
            // Whatever survives the filter is returned with ErrorCode 2002 and no payload.
            return new ApiResult<TData>(httpContext) { ErrorCode = (int)ErrorCode.ParameterInvalid, Message = message, ParamErrors = parameterErrors, Data = default };
        }
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="errors">因无效请求错误的消息</param>
        /// <returns>返回一个无响应数据的<see cref="ApiResult"/>对象</returns>
        public static ApiResult InvalidResult(this HttpContext httpContext, IList<ParameterError> errors) => httpContext.InvalidResult(string.Empty, errors);
        /// <summary>
        /// 返回无效请求的结果
        /// </summary>
        /// <param name="httpContext">此HttpContext实例</param>
        /// <param name="errors">因无效请求错误的消息</param>
        /// <returns>返回一个<see cref="ApiResult"/>对象</returns>
        public static ApiResult<TData> InvalidResult<TData>(this HttpContext httpContext, IList<ParameterError> errors) => httpContext.InvalidResult<TData>(string.Empty, errors);
    }
}
