/*
 * Checks L.Get's order of lookup, and that ParameterError, ValidErrorMessageAttribute and
 * InvalidResult read their messages through L, with and without a LocalizedTexts set.
 */
namespace VelraTro.Model.Tests;

public class LocalizationTests
{
    [Fact]
    public void Get_reads_the_localizer_then_the_default_text_then_the_name()
    {
        Assert.Equal("默认", L.Get("Key", "默认"));
        // A whitespace default text counts as missing, so the name comes back.
        Assert.Equal("Key", L.Get("Key", " "));
        Assert.Equal("默认", L.Get(new LanguageItem("Key", "默认")));

        using (new LocalizedTexts(("Key", "Localized")))
        {
            Assert.Equal("Localized", L.Get("Key", "默认"));
            Assert.Equal("Localized", L.Get(new LanguageItem("Key")));
            Assert.Equal("默认", L.Get("Missing", "默认"));
            Assert.Equal("Missing", L.Get(new LanguageItem("Missing")));
        }
    }

    [Fact]
    public void Parameter_errors_and_valid_error_messages_are_read_through_the_localizer()
    {
        Assert.Equal(["Required"], new ParameterError { ErrorMessages = ["Required"] }.ErrorMessages);

        using (new LocalizedTexts(("Required", "必填")))
        {
            // Each message is looked up on its own, and one without a localized text stays as
            // written.
            Assert.Equal(["必填", "Other"], new ParameterError { ErrorMessages = ["Required", "Other"] }.ErrorMessages);
            Assert.Equal("必填", new ValidErrorMessageAttribute("Required").Message);
            Assert.Equal("必填", ApiResult.InvalidResult("", "Name", "Required").ParamErrors!.Single().ErrorMessages.Single());
        }
    }
}
