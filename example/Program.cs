using Microsoft.Extensions.DependencyInjection;
using VelraTro.Model;

// A failed operation turned into an API reply.
ApiResult reply = ApiResult.FailureResult(LE.Fail((int)ErrorCode.AccountExists, "Account_Exists", "账号已存在"));
Console.WriteLine($"Reply: {reply.ErrorCode} {reply.Message}");

// A polygon to SRID + WKB and back.
var fence = new Polygon([new Point(116.30, 39.90), new Point(116.40, 39.90), new Point(116.40, 40.00)]);
byte[] binary = fence.AsBinary();
var back = binary.ToGeometry<Polygon>();
Console.WriteLine($"Polygon: {binary.Length} bytes, SRID {BitConverter.ToInt32(binary, 0)}, back: {string.Join(" ", back.Select(p => $"({p.X} {p.Y})"))}");

// Snowflake ids.
Console.WriteLine($"Ids: {SnowflakeHelper.GetId()} {SnowflakeHelper.GetId()}");

// The services of this assembly, found by scanning it.
var services = new ServiceCollection().Scan(typeof(GreetingService).Assembly);
foreach (var service in services)
    Console.WriteLine($"Service: {service.ServiceType.Name} -> {service.ImplementationType?.Name} ({service.Lifetime})");
Console.WriteLine(services.BuildServiceProvider().GetRequiredService<IGreetingService>().Greet("VelraTro"));

public interface IGreetingService
{
    string Greet(string name);
}

public class GreetingService : IGreetingService, ITransient
{
    public string Greet(string name) => $"Hello, {name}!";
}
