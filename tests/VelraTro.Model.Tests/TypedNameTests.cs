/*
 * Checks the typed names AppType, ClientType, MiniAppType and IdentityAccountType, which compare
 * by name ignoring case and surrounding spaces and give the name upper-cased. It also checks the
 * access attributes that split lists of account types, IP addresses and product infos, dropping
 * entries that do not parse.
 */
using System.Net;

namespace VelraTro.Model.Tests;

public class TypedNameTests
{
    [Fact]
    public void Typed_names_compare_without_case()
    {
        Assert.True(new AppType("merchant") == AppType.Merchant);
        // AppType.Seneschal is expected to carry the name "tuiker", so a static value's name need
        // not match its property name.
        Assert.True(new AppType("tuiker").Equals(AppType.Seneschal));
        Assert.Equal("MEMBERCARD", (string)AppType.MemberCard);
        Assert.True(new ClientType("ios") == ClientType.IOS);
        Assert.True(new MiniAppType("membercard").Equals((object)MiniAppType.MemberCard));
        // Surrounding spaces are ignored in comparison, and both ToString and the string
        // conversion give the upper-cased name.
        Assert.True(new IdentityAccountType(" store ") == IdentityAccountType.Store);
        Assert.Equal("STORE", IdentityAccountType.Store.ToString());
        Assert.True(object.Equals(IdentityAccountType.Merchant, new IdentityAccountType("merchant")));

        // The operators accept null on either side: null equals null, and a non-null value never
        // equals null.
        Assert.True(AppType.Manage != null);
        Assert.True((ClientType?)null == null);
        Assert.True(MiniAppType.Seneschal != null);
        Assert.False((IdentityAccountType?)null != null);
        Assert.True(IdentityAccountType.Agent != null);
        Assert.False(ClientType.PC.Equals(null));
        // A blank or empty name throws ArgumentNullException rather than ArgumentException.
        Assert.Throws<ArgumentNullException>(() => new AppType(" "));
        Assert.Throws<ArgumentNullException>(() => new IdentityAccountType(""));
    }

    [Fact]
    public void Allow_access_parses_account_types_addresses_and_product_infos()
    {
        // Both the comma and the full-width semicolon separate entries, and the empty segment
        // after the trailing semicolon is dropped.
        Assert.Equal([IdentityAccountType.Merchant, IdentityAccountType.Store], new AllowAccessAttribute("merchant, store；").AccountTypes);
        // The whitespace-only second argument adds no account type.
        Assert.Equal([IdentityAccountType.Agent], new AllowAccessAttribute("agent", " ").AccountTypes);
        Assert.Null(new AllowAccessAttribute().AccountTypes);
        var plain = new AllowAccessAttribute("store");
        Assert.Equal(("", ""), (plain.IPAddress, plain.AllowProductInfo));
        Assert.Empty(plain.AllowIPAddress);
        Assert.Empty(plain.AllowUserAgent);

        // "not-an-ip" is dropped, and IPAddress is rewritten from the parsed addresses joined by
        // commas. The product info keeps only "App/1.0", the part before the unclosed parenthesis.
        var access = new AllowAccessAttribute { IPAddress = "127.0.0.1; not-an-ip ,::1", AllowProductInfo = "App/1.0 (bad" };
        Assert.Equal([IPAddress.Loopback, IPAddress.IPv6Loopback], access.AllowIPAddress);
        Assert.Equal("127.0.0.1,::1", access.IPAddress);
        Assert.Equal("App/1.0", Assert.Single(access.AllowUserAgent).ToString());

        Assert.Equal([AccountUseStatus.Locked], new AllowStatusAccessAttribute(AccountUseStatus.Locked).Status);
        Assert.Null(new AllowStatusAccessAttribute().Status);
        // A blank table name throws, while a real one is kept unchanged.
        Assert.Throws<ArgumentNullException>(() => new DeviceTableAttribute(" "));
        Assert.Equal("devices", new DeviceTableAttribute("devices").Name);
    }
}
