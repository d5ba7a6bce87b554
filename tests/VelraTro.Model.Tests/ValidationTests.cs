/*
 * Runs DataAnnotations validation over the local Order model and the request models. It checks the
 * messages of MaxCount, MinCount and ValidateCoordinates and of the requests' required and
 * confirmation rules. Errors validates every property and returns only the messages, in the order
 * Validator reports them, so several assertions compare whole lists.
 */
using System.ComponentModel.DataAnnotations;
using VelraTro.Model.Request;

namespace VelraTro.Model.Tests;

public class ValidationTests
{
    /// <summary>
    /// Quantity and Total are ints, which the count attributes report as not being collections.
    /// Items starts as [1], which satisfies both of its bounds.
    /// </summary>
    class Order
    {
        [MaxCount(2)]
        [MinCount(1)]
        public List<int>? Items { get; set; } = [1];

        [MaxCount(2)]
        public int Quantity { get; set; }

        [MinCount(1)]
        public int Total { get; set; }

        [ValidateCoordinates]
        public System.Point? Location { get; set; }
    }

    static List<string?> Errors(object model)
    {
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(model, new ValidationContext(model), results, validateAllProperties: true);
        return results.Select(r => r.ErrorMessage).ToList();
    }

    [Fact]
    public void Count_and_coordinate_attributes_report_their_errors()
    {
        Assert.Equal(["Quantity 不是集合类型", "Total 不是集合类型"], Errors(new Order()));
        Assert.Contains("Items 最多允许 2 个元素", Errors(new Order { Items = [1, 2, 3] }));
        Assert.Contains("Items 至少需要 1 个元素", Errors(new Order { Items = [] }));
        // Longitude 180.5 exceeds 180. The next case keeps longitude at exactly 180 and breaks
        // only latitude with -90.5, showing that both bounds are inclusive.
        Assert.Contains("经度超出有效范围（-180 至 180）", Errors(new Order { Location = new(180.5, 0) }));
        Assert.Contains("纬度超出有效范围（-90 至 90）", Errors(new Order { Location = new(180, -90.5) }));
        // Only the two int errors remain, so null Items passes both count attributes and the
        // corner point (-180, 90) is valid.
        Assert.Equal(2, Errors(new Order { Items = null, Location = new(-180, 90) }).Count);
    }

    [Fact]
    public void Count_attributes_reject_a_negative_bound_and_use_a_given_message()
    {
        Assert.StartsWith("最大数量不能小于0", Assert.Throws<ArgumentOutOfRangeException>(() => new MaxCountAttribute(-1)).Message);
        Assert.Throws<ArgumentOutOfRangeException>(() => new MinCountAttribute(-1));
        // In a custom message, {0} receives the member name and {1} the bound.
        Assert.Equal("Tags: 1..3", new MaxCountAttribute(3) { ErrorMessage = "{0}: 1..{1}" }.FormatErrorMessage("Tags"));
        Assert.Equal("Tags: 1..", new MinCountAttribute(1) { ErrorMessage = "{0}: {1}.." }.FormatErrorMessage("Tags"));
        // An eight-character string passes a bound of 1, so the attribute does not count a string
        // as a collection.
        Assert.True(new MaxCountAttribute(1).IsValid("a string"));
    }

    [Fact]
    public void Request_models_require_their_fields_and_a_matching_confirmation()
    {
        var request = new ChangePasswordRequest { OldPassword = "", Password = "new", ConfirmePassword = "other" };
        // The empty OldPassword and the mismatched confirmation each give one message, in this
        // order.
        Assert.Equal(["OldPassword不能为空", "ConfirmePassword与Password不一致"], Errors(request));

        Assert.Equal(["UID不能为空"], Errors(new ResetPasswordRequest<string> { UID = null!, Password = "a", ConfirmePassword = "a" }));
        // A name made only of a space and a comma is rejected as empty.
        Assert.Equal(["Name不能为空"], Errors(new SignInRequest { Name = " , ", Password = "secret" }));
        // A zero page index and size raise no error.
        Assert.Empty(Errors(new PagingRequest { PageIndex = 0, PageSize = 0 }));
    }
}
