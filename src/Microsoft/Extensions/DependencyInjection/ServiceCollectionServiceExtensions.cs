using System.Reflection;
using VelraTro.Model;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Microsoft.Extensions.DependencyInjection;

/// <summary>
/// 服务集合服务扩展<br />
/// Service Collection Service Extensions
/// </summary>
/// <remarks>
/// 提供基于依赖接口类型的服务注册扩展方法<br />
/// Provides service registration extension methods based on dependency interface types
/// </remarks>
public static partial class ServiceCollectionServiceExtensions
{
    /// <summary>
    /// 添加服务<br />
    /// Add service
    /// </summary>
    /// <typeparam name="TService">服务接口<br />Service interface</typeparam>
    /// <typeparam name="TImplementation">服务实现类型<br />Service implementation type</typeparam>
    /// <param name="services">服务集合<br />Service collection</param>
    /// <returns>更新后的服务集合<br />Updated service collection</returns>
    /// <exception cref="ArgumentNullException">
    /// 当 <paramref name="services"/> 为 null 时抛出<br />
    /// Thrown when <paramref name="services"/> is null
    /// </exception>
    /// <exception cref="InvalidOperationException">
    /// 当服务已存在或不允许多次注册时抛出<br />
    /// Thrown when the service already exists or is not allowed to be registered multiple times
    /// </exception>
    public static IServiceCollection Add<TService, TImplementation>(this IServiceCollection services)
        => services.Add(typeof(TService), typeof(TImplementation));

    /// <summary>
    /// 扫描程序集并注册服务<br />
    /// Scans the assembly and registers services
    /// </summary>
    /// <param name="services"> 服务集合<br />Service collection</param>
    /// <param name="assembly">要扫描的程序集<br />Assembly to scan</param>
    /// <returns>原始服务集合（便于链式调用）<br />Original service collection (for method chaining)</returns>
    public static IServiceCollection Scan(this IServiceCollection services, Assembly assembly)
    {
        IEnumerable<Type>? types = assembly.GetDependencyTypes();
        if (types.HasVal())
        {
            foreach (Type? type in types)
            {
                _ = services.Add(type.GetInterface()!, type);
            }
        }

        return services;
    }

    /// <summary>
    /// 尝试将指定接口类型与实现类型添加到服务集合中<br />
    /// Try add service
    /// </summary>
    /// <param name="services">服务集合<br />Service collection</param>
    /// <param name="serviceType">服务类型<br />Service type</param>
    /// <param name="implementationType">实现服务类型<br />Implementation Service type</param>
    /// <returns>更新后的服务集合<br />Updated service collection</returns>
    /// <exception cref="ArgumentNullException">
    /// 当 <paramref name="services"/> 为 null 时抛出<br />
    /// Thrown when <paramref name="services"/> is null
    /// </exception>
    public static IServiceCollection TryAdd(this IServiceCollection services, Type serviceType, Type implementationType)
    {
        services.TryAdd(new ServiceDescriptor(serviceType, implementationType, GetLifetime(implementationType)));

        return services;
    }

    /// <summary>
    /// 尝试将指定接口类型与实现类型添加到服务集合中<br />
    /// Try add service
    /// </summary>
    /// <typeparam name="TService">服务接口<br />Service interface</typeparam>
    /// <typeparam name="TImplementation">服务实现类型<br />Service implementation type</typeparam>
    /// <param name="services">服务集合<br />Service collection</param>
    /// <returns>更新后的服务集合<br />Updated service collection</returns>
    /// <exception cref="ArgumentNullException">
    /// 当 <paramref name="services"/> 为 null 时抛出<br />
    /// Thrown when <paramref name="services"/> is null
    /// </exception>
    public static IServiceCollection TryAdd<TService, TImplementation>(this IServiceCollection services)
        => services.TryAdd(typeof(TService), typeof(TImplementation));

    /// <summary>
    /// 扫描程序集并注册服务<br />
    /// Scans the assembly and registers services
    /// </summary>
    /// <param name="services"> 服务集合<br />Service collection</param>
    /// <param name="assembly">要扫描的程序集<br />Assembly to scan</param>
    /// <returns>原始服务集合（便于链式调用）<br />Original service collection (for method chaining)</returns>
    public static IServiceCollection TryScan(this IServiceCollection services, Assembly assembly)
    {
        IEnumerable<Type>? types = assembly.GetDependencyTypes();
        if (types.HasVal())
        {
            foreach (Type? type in types)
            {
                _ = services.TryAdd(type.GetInterface()!, type);
            }
        }

        return services;
    }

    /// <summary>
    /// 从程序集中获取所有符合条件的公共类型<br />
    /// Get all qualified public classes from the assembly
    /// </summary>
    /// <param name="assembly">要扫描的程序集<br />Assembly to scan</param>
    /// <returns>符合条件的类型集合<br />Collection of qualified classe</returns>
    /// <remarks>
    /// 筛选条件：
    /// <list type="bullet">
    /// <item>必须为类类型（不能是接口或抽象类）</item>
    /// <item>非抽象类</item>
    /// <item>实现 <see cref="IDependency"/></item>
    /// </list>
    /// Filter conditions:
    /// <list type="bullet">
    /// <item>Must be a class type (cannot be an interface or an abstract class)</item>
    /// <item>Non-abstract classes</item>
    /// <item>Implements <see cref="IDependency"/></item>
    /// </list>
    /// </remarks>
    /// <exception cref="ReflectionTypeLoadException">
    /// 加载程序集类型时发生错误时抛出<br />
    /// Thrown when an error occurs loading assembly types
    /// </exception>
    static IEnumerable<Type> GetDependencyTypes(this Assembly assembly)
        => assembly.ExportedTypes.Where(t => t.IsClass && !t.IsAbstract && typeof(IDependency).IsAssignableFrom(t));

    /// <summary>
    /// 根据实现类型推断其服务接口类型<br />
    /// Infer the service interface type based on the implementation type
    /// </summary>
    /// <param name="type">实现类型（如 <c>UserService</c>）<br />Implementation type (e.g. <c>UserService</c>)</param>
    /// <returns>
    /// 推断的接口类型或 <see langword="null"/>：
    /// <list type="bullet">
    /// <item>最佳匹配：接口名为 "I" 加实现类名（如 <c>UserService</c> → <c>IUserService</c>）</item>
    /// <item>次优匹配：实现类名以接口名去掉 "I" 前缀后的部分结尾（如 <c>UserService</c> → <c>IService</c>）</item>
    /// <item>后退匹配：取最后一个接口</item>
    /// <item>如果该接口为 <see cref="IDependency"/>，则取第一个接口</item>
    /// </list>
    /// Inferred interface type (or <see langword="null"/>):
    /// <list type="bullet">
    /// <item>Best match: the interface name is "I" followed by the implementation class name (such as <c>UserService</c> → <c>IUserService</c>)</item>
    /// <item>Suboptimal match: the name of the implementation class ends with the part of the interface name after removing the "I" prefix (such as <c>UserService</c> → <c>IService</c>)</item>
    /// <item>Backward match: take the last interface</item>
    /// <item>If that interface is <see cref="IDependency"/>, the first interface is taken</item>
    /// </list>
    /// </returns>
    static Type? GetInterface(this Type type)
    {
        Type? interfaceType = null;
        IEnumerable<Type>? implementedInterfaces = type?.GetTypeInfo().ImplementedInterfaces;
        if (implementedInterfaces is not null)
        {
            interfaceType = implementedInterfaces.LastOrDefault(t => t.Name.Equals("I" + type!.Name, StringComparison.OrdinalIgnoreCase));
            if (interfaceType is null)
                interfaceType = implementedInterfaces.LastOrDefault(t => type!.Name.EndsWith(t.Name.StartsWith('I') ? t.Name.Remove(0, 1) : t.Name, StringComparison.OrdinalIgnoreCase));
            if (interfaceType is null)
                interfaceType = implementedInterfaces.LastOrDefault();
            if (interfaceType is not null && interfaceType.Name.Equals(typeof(IDependency).Name))
                interfaceType = implementedInterfaces.FirstOrDefault();
        }

        return interfaceType;
    }
}
