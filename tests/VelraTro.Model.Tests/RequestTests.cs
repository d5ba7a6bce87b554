/*
 * Checks PagedList page counts, PagingRequest fallbacks and SignInRequest trimming.
 */
using VelraTro.Model.Request;

namespace VelraTro.Model.Tests;

public class RequestTests
{
    [Fact]
    public void Paged_list_counts_pages_rounding_up()
    {
        // 25 items at 10 per page round up to 3 pages. When TotalPageCount is set directly, it
        // keeps the given value.
        Assert.Equal(3, new PagedList<int>([], 25, 10, 1).TotalPageCount);
        Assert.Equal(4, new PagedList<int> { TotalPageCount = 4 }.TotalPageCount);
    }

    [Fact]
    public void Paging_request_falls_back_to_page_one_and_the_default_size()
    {
        // A zero index becomes 1 and a zero size becomes 15, but a negative size such as -1024 is
        // kept as given.
        Assert.Equal((1, 15), Paging(new KeywordPagingRequest { PageIndex = 0, PageSize = 0 }));
        Assert.Equal((3, -1024), Paging(new PagingRequest { PageIndex = 3, PageSize = -1024 }));
        Assert.Equal((2, 50), Paging(new PagingRequest { PageIndex = 2, PageSize = 50 }));
    }

    static (int, int) Paging(PagingRequest request) => (request.PageIndex, request.PageSize);

    [Fact]
    public void Sign_in_request_trims_spaces_and_commas()
    {
        // Leading and trailing spaces and commas are trimmed, and the inner text is kept. Blank or
        // null input becomes null.
        var request = new SignInRequest { Name = " ,admin, ", Password = " secret ," };
        Assert.Equal(("admin", "secret"), (request.Name, request.Password));

        var blank = new SignInRequest { Name = "   ", Password = null };
        Assert.Equal((null, null), (blank.Name, blank.Password));
        Assert.Null(new SignInRequest().Name);
    }
}
