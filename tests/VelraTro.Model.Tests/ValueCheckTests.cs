/*
 * Checks HasVal and IsEmpty, which count blank strings, empty Guids and their string form, default
 * dates, empty collections and dictionaries, DBNull, zero and an object whose only property is
 * null as lacking a value. It also checks string helpers that treat markers such as "null",
 * "undefined" and "nil" as missing, the bool ToString overload that picks text from a
 * bar-separated pair, and a key-based Distinct.
 */
namespace VelraTro.Model.Tests;

public class ValueCheckTests
{
    class Model
    {
        public string? Name { get; set; }
    }

    [Fact]
    public void Has_val_and_is_empty_tell_blank_values_from_real_ones()
    {
        // A whitespace-only string counts as no value.
        Assert.False(" ".HasVal());
        Assert.True(" ".IsEmpty());
        Assert.False(Guid.Empty.ToString().HasVal());
        Assert.True(Guid.Empty.IsEmpty());
        Assert.True(Guid.NewGuid().HasVal());
        Assert.False(((Guid?)null).HasVal());
        Assert.True(default(DateTime).IsEmpty());
        Assert.True(DateTime.Now.HasVal());
        Assert.False(((DateTime?)null).HasVal());
        Assert.True(new List<int>().IsEmpty());
        Assert.True(new List<string> { "a" }.HasVal());
        Assert.False(((IEnumerable<string>)[]).HasVal());
        Assert.True(((IDictionary<string, string>)new Dictionary<string, string>()).IsEmpty());
        Assert.True(((IDictionary<string, object>)new Dictionary<string, object> { ["a"] = 1 }).HasVal());
        Assert.False(((IDictionary<int, int>)new Dictionary<int, int>()).HasVal());
        Assert.True(new Microsoft.AspNetCore.Routing.RouteValueDictionary().IsEmpty());
        Assert.True(((object)new Model()).IsEmpty());
        Assert.True(((object)new Model { Name = "a" }).HasVal());
        // DBNull counts as no value, and so does the int 0 below.
        Assert.False(((object)DBNull.Value).HasVal());
        Assert.False(0.HasVal());
    }

    [Fact]
    public void Strings_check_missing_values_and_trim_safely()
    {
        // The first part is used for true and the second for false. Leading and trailing bars are
        // ignored, as "|是|否|" still gives 否, and an empty format falls back to "True".
        Assert.Equal("是", true.ToString("是|否"));
        Assert.Equal("否", false.ToString("|是|否|"));
        Assert.Equal("True", true.ToString(""));

        Assert.True("null".IsNullOrMissing());
        // Matching ignores case, surrounding spaces and parentheses around the marker.
        Assert.True(" (NULL) ".IsNullOrMissing());
        Assert.False("null".IsNotNullOrMissing());
        Assert.True("value".IsNotNullOrMissing());
        Assert.Equal("fallback", "undefined".IfNullOrMissing("fallback"));
        Assert.Equal("value", "value".IfNullOrMissing(() => "fallback"));
        // A null fallback factory throws even though the value is present, so the argument is
        // checked before the value is looked at.
        Assert.Throws<ArgumentNullException>(() => "x".IfNullOrMissing((Func<string?>)null!));
        Assert.Equal("a b", " a b ".SafeTrim());
        Assert.Null(((string?)null).SafeTrim());
        // SafeTrim trims, returns null for null, and replaces a missing marker such as "nil" with
        // the given default.
        Assert.Equal("none", " nil ".SafeTrim("none"));
    }

    [Fact]
    public void Distinct_keeps_the_first_item_of_each_key()
    {
        var items = new[] { (Id: 1, Name: "a"), (Id: 2, Name: "b"), (Id: 1, Name: "c") };

        // The first item of each key is kept in input order: "c" shares Id 1 with "a" and is
        // dropped.
        Assert.Equal(["a", "b"], items.Distinct(i => i.Id).Select(i => i.Name));
    }
}
