/*
 * Checks the service registration extensions. Scan registers the marker-interface types in this
 * assembly, Add rejects a repeated service and implementation pair, and TryAdd and TryScan skip
 * pairs already present. The types declared below are the scan targets, and the marker each
 * implements decides its expected lifetime. OtherOrderService has no marker, and Scan does not
 * pick it up.
 */
using Microsoft.Extensions.DependencyInjection;

namespace VelraTro.Model.Tests;

public interface IOrderService;
public class OrderService : IOrderService, IDependency;
public interface IClock;
public class Clock : IClock, ISingleton;
public interface IRepository;
public class SqlRepository : IRepository, ITransient;
public class OtherOrderService : IOrderService;

public class ServiceRegistrationTests
{
    [Fact]
    public void Scan_registers_each_dependency_under_its_inferred_interface_and_lifetime()
    {
        // The expected mapping is IDependency to Scoped, ISingleton to Singleton and ITransient to
        // Transient, each registered under the type's own interface.
        var services = new ServiceCollection().Scan(typeof(OrderService).Assembly);

        Assert.Equal(
            [(typeof(IClock), typeof(Clock), ServiceLifetime.Singleton),
             (typeof(IOrderService), typeof(OrderService), ServiceLifetime.Scoped),
             (typeof(IRepository), typeof(SqlRepository), ServiceLifetime.Transient)],
            services.Select(d => (d.ServiceType, d.ImplementationType!, d.Lifetime)).OrderBy(d => d.ServiceType.Name));
    }

    [Fact]
    public void Add_throws_on_a_repeated_pair_and_try_add_keeps_the_first()
    {
        // A second implementation for the same service type is accepted; only an identical pair
        // throws, as the next assertions show.
        var services = new ServiceCollection().Add<IOrderService, OrderService>().Add(typeof(IOrderService), typeof(OtherOrderService));

        Assert.Throws<InvalidOperationException>(() => services.Add<IOrderService, OrderService>());
        // Scan throws because OrderService is already registered under IOrderService.
        Assert.Throws<InvalidOperationException>(() => services.Scan(typeof(OrderService).Assembly));
        Assert.Throws<ArgumentNullException>(() => ((IServiceCollection)null!).Add(typeof(IClock), typeof(Clock)));
        // OtherOrderService has no marker and is still added as Scoped.
        Assert.Equal(ServiceLifetime.Scoped, services[1].Lifetime);

        // The second IClock add is skipped, so the first Singleton entry stays. TryScan then adds
        // only IOrderService and IRepository, for a total of 3.
        var tried = new ServiceCollection().TryAdd<IClock, Clock>().TryAdd(typeof(IClock), typeof(Clock)).TryScan(typeof(OrderService).Assembly);
        Assert.Equal(3, tried.Count);
        Assert.Equal(ServiceLifetime.Singleton, tried[0].Lifetime);
    }
}
