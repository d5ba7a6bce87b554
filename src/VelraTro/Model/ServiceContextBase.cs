/*
 * A partial IServiceContext in which each authenticate, challenge, forbid, sign-in, sign-out and
 * token overload that omits a scheme or properties forwards to the fullest abstract overload with
 * null in their place, so a subclass implements one method per action. The user ID comes from the
 * NameIdentifier claim, service lookups go straight to the injected provider, and the security
 * token service is resolved once and then reused.
 */
using VelraTro.IdentityModel.Tokens;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using System.Net.Http.Headers;
using System.Security.Claims;

namespace VelraTro.Model;

public abstract class ServiceContextBase : IServiceContext
{
    /// <summary>
    /// Cache for SecurityToken; null until the property is first read.
    /// </summary>
    private ISecurityToken? _securityToken;

    public ServiceContextBase(IServiceProvider service)
    {
        Service = service;
    }

    public IServiceProvider Service { get; private set; }

    /// <summary>
    /// Reads the ClaimTypes.NameIdentifier claim through the subclass's GetClaimValue, typed as
    /// TUserId.
    /// </summary>
    public virtual TUserId GetUserId<TUserId>() where TUserId : IConvertible
        => GetClaimValue<TUserId>(ClaimTypes.NameIdentifier);

    public abstract bool IsAuthenticated { get; }

    public abstract TValue GetClaimValue<TValue>(string claimType);

    public abstract Guid RequestBatchNo { get; }

    public abstract T GetParameterValue<T>(string key, ParameterType type = ParameterType.All);

    public abstract AuthenticationHeaderValue Authentication { get; }

    public abstract IHeaderDictionary RequestHeaders { get; }

    public abstract Uri? Referer { get; }

    /// <summary>
    /// A null scheme is passed on to the abstract overload; how that is treated is left to the
    /// subclass.
    /// </summary>
    public virtual Task<AuthenticateResult> AuthenticateAsync() => AuthenticateAsync(null!);

    public abstract Task<AuthenticateResult> AuthenticateAsync(string scheme);

    public virtual Task ChallengeAsync() => ChallengeAsync(null!, null!);

    public virtual Task ChallengeAsync(string scheme) => ChallengeAsync(scheme, null!);

    public virtual Task ChallengeAsync(AuthenticationProperties properties) => ChallengeAsync(null!, properties);

    public abstract Task ChallengeAsync(string scheme, AuthenticationProperties properties);

    public virtual Task ForbidAsync() => ForbidAsync(null!, null!);

    public virtual Task ForbidAsync(string scheme) => ForbidAsync(scheme, null!);

    public virtual Task ForbidAsync(AuthenticationProperties properties) => ForbidAsync(null!, properties);

    public abstract Task ForbidAsync(string scheme, AuthenticationProperties properties);

    public virtual Task SignInAsync(string scheme, ClaimsPrincipal principal) => SignInAsync(scheme, principal, null!);

    public virtual Task SignInAsync(ClaimsPrincipal principal) => SignInAsync(null!, principal, null!);

    public virtual Task SignInAsync(ClaimsPrincipal principal, AuthenticationProperties properties) => SignInAsync(null!, principal, properties);

    public abstract Task SignInAsync(string scheme, ClaimsPrincipal principal, AuthenticationProperties properties);

    public virtual Task SignOutAsync() => SignOutAsync(null!, null!);

    public virtual Task SignOutAsync(AuthenticationProperties properties) => SignOutAsync(null!, properties);

    public virtual Task SignOutAsync(string scheme) => SignOutAsync(scheme, null!);

    public abstract Task SignOutAsync(string scheme, AuthenticationProperties properties);

    public abstract Task<string> GetTokenAsync(string scheme, string tokenName);

    public abstract Task<string> GetTokenAsync(string tokenName);

    /// <summary>
    /// Forwards with null properties, so overriding the three-argument GetToken covers both entry
    /// points unless this one is overridden too.
    /// </summary>
    public virtual TTokenResponse GetToken<TTokenResponse>(ClaimsIdentity identity, Func<string, string> refreshTokenFunction = null!) where TTokenResponse : BaseTokenResponse
        => GetToken<TTokenResponse>(identity, null!, refreshTokenFunction);

    public abstract TTokenResponse GetToken<TTokenResponse>(ClaimsIdentity identity, AuthenticationProperties properties, Func<string, string> refreshTokenFunction = null!) where TTokenResponse : BaseTokenResponse;

    /// <summary>
    /// Throws InvalidOperationException when TService is not registered, whereas GetService returns
    /// null.
    /// </summary>
    public TService GetRequiredService<TService>() => Service.GetRequiredService<TService>();

    public TService? GetService<TService>() => Service.GetService<TService>();

    /// <summary>
    /// Resolved on first read and cached; the provider is assigned to ServiceProvider before the
    /// instance is first returned, and later reads reuse the same object without reassigning it.
    /// Resolution throws if ISecurityToken is not registered.
    /// </summary>
    protected ISecurityToken? SecurityToken
    {
        get
        {
            if (_securityToken == null)
            {
                _securityToken = Service.GetRequiredService<ISecurityToken>();
                _securityToken.ServiceProvider = Service;
            }
            return _securityToken;
        }
    }
}
