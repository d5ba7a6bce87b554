/*
 * Checks the BusinessException types: the code each one carries, message formatting, CurrentUri,
 * and copying code, message and URI from an ApiResult. It also checks the LE factories, which read
 * names and default texts through L.
 */
namespace VelraTro.Model.Tests;

public class ExceptionTests
{
    [Fact]
    public void Business_exceptions_carry_code_formatted_message_and_uri()
    {
        // Without a code, FailException takes 400. The arguments fill the message format, so {0}
        // with 12 gives "Order 12 failed".
        var fail = new FailException("Order {0} failed", 12);
        Assert.Equal((400, "Order 12 failed"), (fail.ErrorCode, fail.Message));

        var notRollBack = new NotRollBackException(ErrorCode.Locked, "/orders", "Order {0} locked", 12);
        Assert.Equal((406, "Order 12 locked", "/orders"), (notRollBack.ErrorCode, notRollBack.Message, notRollBack.CurrentUri));

        var unauthorized = new UnauthorizedException();
        // UnauthorizedException's default CurrentUri is the empty string, not null.
        Assert.Equal((401, "未授权，已拒绝此请求。", ""), (unauthorized.ErrorCode, unauthorized.Message, unauthorized.CurrentUri));

        var fromResult = new FailException(new ApiResult { ErrorCode = 5001, Message = "exists", CurrentUri = "/accounts" });
        Assert.Equal((5001, "exists", "/accounts"), (fromResult.ErrorCode, fromResult.Message, fromResult.CurrentUri));
    }

    [Fact]
    public void The_message_is_looked_up_through_L()
    {
        // The message argument is a name looked up through L, so with the localizer set,
        // "Order_Locked" becomes its localized text.
        using (new LocalizedTexts(("Order_Locked", "订单已锁定")))
        {
            Assert.Equal("订单已锁定", new FailException("Order_Locked").Message);
            Assert.Equal("订单已锁定", new UnauthorizedException("Order_Locked", "/orders").Message);
        }
    }

    [Fact]
    public void LE_factories_use_names_default_texts_and_formats()
    {
        // With no localizer set, LE.Fail without a code gives 400 and the default text. With no
        // default text, the name itself becomes the message.
        Assert.Equal((400, "默认"), Error(LE.Fail("Missing", "默认")));
        Assert.Equal((5001, "Missing"), Error(LE.Fail(5001, new LanguageItem("Missing"))));
        Assert.Equal((401, "未登录"), Error(LE.Unauthorized("Missing", "未登录")));

        var format = new LanguageItem("Format", "{0} 与 {1} 不一致");
        // Each LanguageItem argument is resolved through L before formatting. Password comes from
        // the localizer and Confirm from its default text. An item with neither, as on the next
        // lines, falls back to its name.
        using (new LocalizedTexts(("Password", "密码")))
        {
            Assert.Equal((400, "密码 与 确认密码 不一致"), Error(LE.Fail(format, new LanguageItem("Password"), new LanguageItem("Confirm", "确认密码"))));
            Assert.Equal((5001, "密码 与 Confirm 不一致"), Error(LE.Fail(5001, format, new LanguageItem("Password"), new LanguageItem("Confirm"))));
            Assert.Equal((401, "密码 与 x 不一致"), Error(LE.Unauthorized(format, new LanguageItem("Password"), new LanguageItem("x"))));
        }
    }

    static (int, string) Error(BusinessException exception) => (exception.ErrorCode, exception.Message);
}
