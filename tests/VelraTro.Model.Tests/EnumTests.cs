/*
 * Checks the enum extension methods and EnumHelper against Gender, ErrorCode and a local Plain
 * enum that has no texts. It covers lookups by name, text and value, and the fallbacks when a
 * lookup fails.
 */
namespace VelraTro.Model.Tests;

public class EnumTests
{
    /// <summary>
    /// Plain's member has no text, so GetText falls back to the name and GetTexts returns null.
    /// </summary>
    enum Plain { One = 1 }

    [Fact]
    public void Enums_convert_to_names_texts_and_back()
    {
        Assert.Equal("Female", Gender.Female.GetName());
        Assert.Equal("女", Gender.Female.GetText());
        Assert.Equal("token 已过期", ErrorCode.TokenHasExpired.GetText());
        Assert.Equal("One", Plain.One.GetText());
        Assert.Equal(Gender.Female, "女".ToEnumByText<Gender>());
        Assert.Equal(Gender.Male, "male".ToEnum<Gender>());
        Assert.Equal(Gender.Female, 2.ToEnum<Gender>());
        // Decimal values convert when they hold a whole number, and 406.00m equals 406.
        Assert.Equal(ErrorCode.Locked, 406m.ToEnum<ErrorCode>());
        Assert.Equal(ErrorCode.Locked, 406.00m.ToEnum<ErrorCode>());
    }

    [Fact]
    public void Text_lookup_falls_back_to_default_and_rejects_blank_text()
    {
        // An unknown text gives the enum's default value, and Gender.Unknown is 0 per the list
        // test below. Plain has no texts, so even a known text gives its default. Spaces around a
        // text are trimmed before lookup. A blank text throws ArgumentNullException, while an
        // unknown name passed to ToEnum throws ArgumentException.
        Assert.Equal(Gender.Unknown, "不明".ToEnumByText<Gender>());
        Assert.Equal(default, " 男 ".ToEnumByText<Plain>());
        Assert.Equal(Gender.Male, " 男 ".ToEnumByText<Gender>());
        Assert.Throws<ArgumentNullException>(() => " ".ToEnumByText<Gender>());
        Assert.Throws<ArgumentException>(() => "Other".ToEnum<Gender>());
    }

    [Fact]
    public void Helper_lists_names_values_and_texts()
    {
        Assert.Equal(["Unknown", "Male", "Female"], EnumHelper.GetNames<Gender>());
        Assert.Equal(new[] { Gender.Unknown, Gender.Male, Gender.Female }, EnumHelper.GetValues<Gender>().Cast<Gender>());
        Assert.Equal([Gender.Unknown, Gender.Male, Gender.Female], EnumHelper.GetList<Gender>());
        Assert.Equal([(0, "未知"), (1, "男"), (2, "女")], EnumHelper.GetList(typeof(Gender)).Select(v => (v.Value, v.Text)));
        // Assert.Same shows that GetList(Type) returns the same cached list instance on each call.
        Assert.Same(EnumHelper.GetList(typeof(Gender)), EnumHelper.GetList(typeof(Gender)));
        Assert.Equal(Gender.Male, EnumHelper.GetTexts<Gender>()["男"]);
        Assert.Contains(("Male", "男"), EnumHelper.GetStrValueList<Gender>().Select(v => (v.Value, v.Text)));
        Assert.Contains((2, "女"), EnumHelper.GetIntValueList<Gender>().Select(v => (v.Value, v.Text)));
        Assert.Null(EnumHelper.GetTexts<Plain>());
        Assert.Equal(Enum.GetNames<ErrorCode>().Length, EnumHelper.GetIntValueList<ErrorCode>().Count());
    }
}
