/*
 * Checks the ApiResult builders, both the static ones on ApiResult and ApiResult<TData> and the
 * HttpContext extension ones, by reducing each reply to its (ErrorCode, Message) pair through
 * Reply and comparing it with the expected code and text. Some cases put a LocalizedTexts into
 * L.Text to show which messages go through the localizer and which stay fixed.
 */
using Microsoft.AspNetCore.Http;

namespace VelraTro.Model.Tests;

public class ApiResultTests
{
    [Fact]
    public void Builders_give_each_outcome_its_code_and_default_text()
    {
        Assert.Equal((0, "操作成功！"), Reply(ApiResult.SucceedResult()));
        Assert.Equal((0, "请求成功！"), Reply(ApiResult.SucceedResult(7)));
        Assert.Equal(7, ApiResult<int>.SucceedResult(7).Data);
        Assert.Equal((401, "未授权，已拒绝此请求。"), Reply(ApiResult.UnauthorizedResult()));
        // A message of one space counts as blank, so the test expects the default forbidden text
        // and not " ".
        Assert.Equal((403, "权限不足,拒绝请求。"), Reply(ApiResult<int>.ForbiddenResult(" ")));
        Assert.Equal((400, "请求失败，请重试"), Reply(ApiResult.FailureResult()));
        // An empty error list still gives the invalid-request code 2002.
        Assert.Equal((2002, "请求数据无效！"), Reply(ApiResult.InvalidResult([])));
        Assert.Equal((403, "No"), Reply(ApiResult.ForbiddenResult("No")));
        Assert.True(ApiResult.SucceedResult().IsSuccessful);
    }

    [Fact]
    public void Failure_from_an_exception_takes_a_business_code_or_1001()
    {
        // FailException is a BusinessException, so its own code (406 for ErrorCode.Locked) is
        // kept. A plain exception falls back to 1001, which the generic FailureResult(Exception)
        // takes from ErrorCode.Exception.
        Assert.Equal((406, "Locked"), Reply(ApiResult.FailureResult(new FailException(ErrorCode.Locked, "Locked"))));
        Assert.Equal((1001, "x"), Reply(ApiResult.FailureResult(new InvalidOperationException("x"))));
        Assert.Equal((401, "未授权，已拒绝此请求。"), Reply(ApiResult<int>.FailureResult(new UnauthorizedException())));
        Assert.Equal((1001, "x"), Reply(ApiResult.FailureResult<int>(new InvalidOperationException("x"))));

        // The data argument is kept next to the code and message taken from the exception.
        var withData = ApiResult<string>.FailureResult(new NotRollBackException(5001, "exists"), "data");
        Assert.Equal((5001, "exists", "data"), (withData.ErrorCode, withData.Message, withData.Data));
        Assert.Equal("data", ApiResult.FailureResult(new Exception(""), "data").Data);
    }

    [Fact]
    public void Invalid_result_keeps_the_errors_and_drops_blank_dictionary_entries()
    {
        // The entry with an empty key and the entry whose value is only a space are expected to be
        // dropped, so only Name remains.
        var errors = new Dictionary<string, string> { ["Name"] = "required", [""] = "x", ["Age"] = " " };

        var fromDictionary = ApiResult.InvalidResult("", errors);
        Assert.Equal("Name", fromDictionary.ParamErrors!.Single().ParamName);
        // When no entry is left, ParamErrors is null rather than an empty list.
        Assert.Null(ApiResult<int>.InvalidResult("", new Dictionary<string, string> { ["Age"] = "" }).ParamErrors);

        var fromField = ApiResult<int>.InvalidResult("Bad", "Name", "required");
        Assert.Equal((2002, "Bad"), Reply(fromField));
        Assert.Equal(["required"], fromField.ParamErrors!.Single().ErrorMessages);
    }

    [Fact]
    public void Request_extensions_build_the_same_replies_with_a_fixed_failure_text()
    {
        HttpContext context = new DefaultHttpContext();

        Assert.Equal((0, "操作成功！"), Reply(context.SucceedResult()));
        Assert.Equal(5, context.SucceedResult(5).Data);
        Assert.Equal((401, "未授权，已拒绝此请求。"), Reply(context.UnauthorizedResult<int>()));
        Assert.Equal((403, "权限不足,拒绝请求。"), Reply(context.ForbiddenResult()));
        Assert.Equal((1001, "x"), Reply(context.FailureResult(new InvalidOperationException("x"))));
        // The context's failure reply keeps the exception's code 406 but uses the fixed failure
        // text in place of the empty message.
        Assert.Equal((406, "请求失败，请重试"), Reply(context.FailureResult<int>(new FailException(ErrorCode.Locked, ""))));
        Assert.Equal("Name", context.InvalidResult("", new Dictionary<string, string> { ["Name"] = "required", ["Age"] = "" }).ParamErrors!.Single().ParamName);

        // Inside this block the static FailureResult picks up the localized text, but the
        // context's FailureResult keeps its fixed text. The context's UnauthorizedResult does read
        // through the localizer.
        using (new LocalizedTexts(("Exception_Default_Message", "Try again"), ("Unauthorized", "Denied")))
        {
            Assert.Equal("Try again", ApiResult.FailureResult().Message);
            Assert.Equal("请求失败，请重试", context.FailureResult().Message);
            Assert.Equal("Denied", context.UnauthorizedResult().Message);
        }
    }

    static (int, string) Reply(ApiResult result) => (result.ErrorCode, result.Message);
}
