namespace VelraTro.Model;

/// <summary>
/// 依赖注入接口，实现此接口的类默认以 Scoped 生命周期注册<br />
/// Dependency marker interface; implementing classes are registered as scoped by default
/// </summary>
public interface IDependency
{
}

/// <summary>
/// 瞬时依赖注入接口<br />
/// Transient dependency marker interface
/// </summary>
public interface ITransient : IDependency
{
}

/// <summary>
/// 单例依赖注入接口<br />
/// Singleton dependency marker interface
/// </summary>
public interface ISingleton : IDependency
{
}
