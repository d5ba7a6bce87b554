/*
 * Checks that a ServiceContextBase subclass takes its user id and authentication state from the
 * principal's claims, and resolves services and the security token through the provider passed to
 * the base constructor. It also checks that the short authentication overloads forward to the
 * abstract members, filling omitted arguments with null. The nested ServiceContext records each
 * forwarded call as a comma-joined string of its arguments, so the second test can compare the
 * whole list at once. Both tests build the context through Create, which supplies a principal
 * whose name-identifier claim is "42".
 */
using System.Net.Http.Headers;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using VelraTro.IdentityModel.Tokens;

namespace VelraTro.Model.Tests;

public class ServiceContextTests
{
    /// <summary>
    /// Plays the application's ServiceContextBase subclass: claims from a principal, calls recorded.
    /// </summary>
    class ServiceContext(IServiceProvider service, ClaimsPrincipal user) : ServiceContextBase(service)
    {
        /// <summary>
        /// One entry per forwarded call, appended by Record in call order and compared as a whole
        /// list by the second test.
        /// </summary>
        public readonly List<string> Calls = [];

        /// <summary>
        /// Exposes the protected SecurityToken so the first test can compare it with the instance
        /// resolved from the scope.
        /// </summary>
        public ISecurityToken? Token => SecurityToken;
        public override bool IsAuthenticated => user.Identity?.IsAuthenticated == true;
        /// <summary>
        /// Converts the first claim of the type with Convert.ChangeType; for example, claim "42"
        /// read as long gives 42L, which GetUserId&lt;long&gt; in the first test must return.
        /// </summary>
        public override TValue GetClaimValue<TValue>(string claimType)
            => (TValue)Convert.ChangeType(user.FindFirstValue(claimType)!, typeof(TValue));
        public override Guid RequestBatchNo => Guid.Empty;
        public override T GetParameterValue<T>(string key, ParameterType type = ParameterType.All) => default!;
        public override AuthenticationHeaderValue Authentication => new("Bearer");
        public override IHeaderDictionary RequestHeaders => new HeaderDictionary();
        public override Uri? Referer => null;
        public override Task<AuthenticateResult> AuthenticateAsync(string scheme) => Record(AuthenticateResult.NoResult(), scheme);
        public override Task ChallengeAsync(string scheme, AuthenticationProperties properties) => Record(0, scheme, properties);
        public override Task ForbidAsync(string scheme, AuthenticationProperties properties) => Record(0, scheme, properties);
        public override Task SignInAsync(string scheme, ClaimsPrincipal principal, AuthenticationProperties properties) => Record(0, scheme, principal, properties);
        public override Task SignOutAsync(string scheme, AuthenticationProperties properties) => Record(0, scheme, properties);
        public override Task<string> GetTokenAsync(string scheme, string tokenName) => Record(tokenName, scheme);
        public override Task<string> GetTokenAsync(string tokenName) => Record(tokenName);
        public override TTokenResponse GetToken<TTokenResponse>(ClaimsIdentity identity, AuthenticationProperties properties, Func<string, string> refreshTokenFunction = null!)
            => throw new NotSupportedException();

        /// <summary>
        /// Turns each argument into text: a string as itself, another object as its runtime type
        /// name, and null as "null". For example, (null, properties) becomes
        /// "null,AuthenticationProperties". The result is returned as an already completed task, so
        /// every override here finishes synchronously.
        /// </summary>
        Task<T> Record<T>(T result, params object?[] args)
        {
            Calls.Add(string.Join(",", args.Select(a => a as string ?? a?.GetType().Name ?? "null")));
            return Task.FromResult(result);
        }
    }

    /// <summary>
    /// The first test expects the base class to set ServiceProvider to the context's provider on
    /// the token it resolves.
    /// </summary>
    class ApplicationToken : ISecurityToken
    {
        public IServiceProvider ServiceProvider { get; set; } = null!;
    }

    /// <summary>
    /// The identity is authenticated because its authentication type "test" is not empty, and its
    /// single name-identifier claim carries "42".
    /// </summary>
    static ServiceContext Create(IServiceProvider provider)
        => new(provider, new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.NameIdentifier, "42")], "test")));

    [Fact]
    public void User_id_services_and_security_token_come_from_the_application()
    {
        // The token is scoped and resolved from one scope, so repeated resolutions return the same
        // instance, which the Assert.Same checks rely on.
        var provider = new ServiceCollection().AddScoped<ISecurityToken, ApplicationToken>().BuildServiceProvider().CreateScope().ServiceProvider;
        var context = Create(provider);

        Assert.Equal(42L, context.GetUserId<long>());
        Assert.True(context.IsAuthenticated);
        Assert.Same(provider.GetService<ISecurityToken>(), context.GetService<ISecurityToken>());
        Assert.Same(context.GetRequiredService<ISecurityToken>(), context.Token);
        Assert.Same(provider, context.Token!.ServiceProvider);
        // IClock is not registered, so GetService gives null and GetRequiredService throws
        // InvalidOperationException, like the provider itself.
        Assert.Null(context.GetService<IClock>());
        Assert.Throws<InvalidOperationException>(() => context.GetRequiredService<IClock>());
    }

    [Fact]
    public async Task Short_overloads_hand_on_to_the_abstract_members()
    {
        var context = Create(new ServiceCollection().BuildServiceProvider());
        var principal = new ClaimsPrincipal();
        var properties = new AuthenticationProperties();

        await context.AuthenticateAsync();
        await context.ChallengeAsync();
        await context.ChallengeAsync(properties);
        await context.ForbidAsync("Bearer");
        await context.SignInAsync(principal);
        await context.SignInAsync("Cookies", principal);
        await context.SignOutAsync(properties);

        // The entries follow the seven awaits in order. Each omitted scheme or properties shows as
        // null, and SignInAsync(principal) keeps the principal while passing a null scheme.
        Assert.Equal(["null", "null,null", "null,AuthenticationProperties", "Bearer,null",
                      "null,ClaimsPrincipal,null", "Cookies,ClaimsPrincipal,null", "null,AuthenticationProperties"], context.Calls);
    }
}
