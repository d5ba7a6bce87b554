using VelraTro.Model;

namespace Microsoft.Extensions.DependencyInjection;

public static partial class ServiceCollectionServiceExtensions
{
    /// <summary>
    /// 将指定接口类型与实现类型添加到服务集合中<br />
    /// Add service
    /// </summary>
    /// <param name="services">服务集合<br />Service collection</param>
    /// <param name="serviceType">服务类型<br />Service type</param>
    /// <param name="implementationType">实现服务类型<br />Implementation Service type</param>
    /// <returns>更新后的服务集合<br />Updated service collection</returns>
    /// <exception cref="ArgumentNullException">
    /// 当 <paramref name="services"/> 为 null 时抛出<br />
    /// Thrown when <paramref name="services"/> is null
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// 当服务已存在时抛出<br />
    /// Thrown when the service already exists
    /// </exception>
    public static IServiceCollection Add(this IServiceCollection services, Type serviceType, Type implementationType)
    {
        ArgumentNullException.ThrowIfNull(services);

        if (services.Any(d => d.ServiceType == serviceType && d.ImplementationType == implementationType))
            throw new InvalidOperationException($"{serviceType} is already registered with {implementationType}.");

        services.Add(new ServiceDescriptor(serviceType, implementationType, GetLifetime(implementationType)));

        return services;
    }

    /// <summary>
    /// 根据实现类型获取生命周期：<see cref="ITransient"/> 为瞬时，<see cref="ISingleton"/> 为单例，否则为 Scoped<br />
    /// Lifetime of an implementation type: transient for <see cref="ITransient"/>, singleton for <see cref="ISingleton"/>, else scoped
    /// </summary>
    /// <param name="implementationType">实现服务类型<br />Implementation Service type</param>
    static ServiceLifetime GetLifetime(Type implementationType)
        => typeof(ITransient).IsAssignableFrom(implementationType) ? ServiceLifetime.Transient
            : typeof(ISingleton).IsAssignableFrom(implementationType) ? ServiceLifetime.Singleton
            : ServiceLifetime.Scoped;
}
