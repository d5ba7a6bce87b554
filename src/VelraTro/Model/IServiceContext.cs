/*
 * The per-request context services depend on: the caller's identity and claims, request
 * parameters, headers and referer, the authenticate, challenge, forbid, sign-in and sign-out
 * actions, token reading and issuing, and service lookup. Each action has overloads that leave out
 * the scheme or properties, and ServiceContextBase forwards those to the fullest overload.
 */
using VelraTro.IdentityModel.Tokens;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using System.Net.Http.Headers;
using System.Security.Claims;

namespace VelraTro.Model;

public interface IServiceContext : IDependency
{
    IServiceProvider Service { get; }

    /// <summary>
    /// Returns the user ID typed as TUserId; the IConvertible constraint limits it to convertible
    /// types such as int, long or string.
    /// </summary>
    TUserId GetUserId<TUserId>() where TUserId : IConvertible;

    bool IsAuthenticated { get; }

    TValue? GetClaimValue<TValue>(string claimType);

    Guid RequestBatchNo { get; }

    T? GetParameterValue<T>(string key, ParameterType type = ParameterType.All);

    AuthenticationHeaderValue Authentication { get; }

    IHeaderDictionary RequestHeaders { get; }

    Uri? Referer { get; }

    Task<AuthenticateResult> AuthenticateAsync();

    Task<AuthenticateResult> AuthenticateAsync(string scheme);

    Task ChallengeAsync();

    Task ChallengeAsync(string scheme);

    Task ChallengeAsync(AuthenticationProperties properties);

    Task ChallengeAsync(string scheme, AuthenticationProperties properties);

    Task ForbidAsync();

    Task ForbidAsync(string scheme);

    Task ForbidAsync(AuthenticationProperties properties);

    Task ForbidAsync(string scheme, AuthenticationProperties properties);

    Task SignInAsync(string scheme, ClaimsPrincipal principal);

    Task SignInAsync(ClaimsPrincipal principal);

    Task SignInAsync(ClaimsPrincipal principal, AuthenticationProperties properties);

    Task SignInAsync(string scheme, ClaimsPrincipal principal, AuthenticationProperties properties);

    Task SignOutAsync();

    Task SignOutAsync(AuthenticationProperties properties);

    Task SignOutAsync(string scheme);

    Task SignOutAsync(string scheme, AuthenticationProperties properties);

    Task<string?> GetTokenAsync(string scheme, string tokenName);

    Task<string?> GetTokenAsync(string tokenName);

    /// <summary>
    /// Builds a token response of the requested type from the identity; refreshTokenFunction
    /// defaults to null, so callers that pass nothing supply no refresh-token mapping.
    /// </summary>
    TTokenResponse GetToken<TTokenResponse>(ClaimsIdentity identity, AuthenticationProperties properties, Func<string, string> refreshTokenFunction = null!) where TTokenResponse : BaseTokenResponse;

    TTokenResponse GetToken<TTokenResponse>(ClaimsIdentity identity, Func<string, string> refreshTokenFunction = null!) where TTokenResponse : BaseTokenResponse;

    /// <summary>
    /// Unlike GetService, whose result may be null when nothing is registered, this one is expected
    /// to yield an instance.
    /// </summary>
    TService GetRequiredService<TService>();

    TService? GetService<TService>();
}
