/*
 * Builds ClientInfo from a DefaultHttpContext request whose headers are set by Request. Checks how
 * AppType, ClientType, Version and BrowserInfo are read from plain headers and from a tagged
 * User-Agent.
 */
using Microsoft.AspNetCore.Http;

namespace VelraTro.Model.Tests;

public class ClientInfoTests
{
    static HttpRequest Request(params (string Name, string Value)[] headers)
    {
        var context = new DefaultHttpContext();
        foreach (var (name, value) in headers)
            context.Request.Headers[name] = value;
        return context.Request;
    }

    [Fact]
    public void Client_info_comes_from_the_headers()
    {
        // Header values are trimmed and matched without regard to case, so " merchant " gives
        // AppType.Merchant.
        var info = new ClientInfo(Request(("AppType", " merchant "), ("ClientType", "pc"), ("Version", "2.1")));

        Assert.Equal(AppType.Merchant, info.AppType);
        Assert.Equal(ClientType.PC, info.ClientType);
        Assert.Equal(new Version(2, 1), info.Version);
        Assert.Null(info.BrowserInfo);
        // A one-part version "2" becomes 2.0. A five-part string, which Version cannot hold, gives
        // null.
        Assert.Equal(new Version(2, 0), new ClientInfo(Request(("Version", "2"))).Version);
        Assert.Null(new ClientInfo(Request(("Version", "1.2.3.4.5"))).Version);
    }

    [Fact]
    public void A_tagged_user_agent_takes_precedence_over_the_headers()
    {
        // The tag overrides the Manage and 2.1 headers. BrowserInfo is the text before the tag,
        // with its trailing space kept.
        var tagged = new ClientInfo(Request(("AppType", "Manage"), ("Version", "2.1"),
            ("User-Agent", "Mozilla/5.0 PC/VelraTro.XVip.Merchant/v1.2.3")));

        Assert.Equal((AppType.Merchant, ClientType.PC, new Version(1, 2, 3), "Mozilla/5.0 "),
            (tagged.AppType, tagged.ClientType, tagged.Version, tagged.BrowserInfo));

        // Without a tag the headers are used, and the whole User-Agent becomes BrowserInfo.
        var untagged = new ClientInfo(Request(("AppType", "Manage"), ("User-Agent", "Mozilla/5.0")));

        Assert.Equal((AppType.Manage, null, null, "Mozilla/5.0"),
            (untagged.AppType, untagged.ClientType, untagged.Version, untagged.BrowserInfo));
    }
}
