namespace VelraTro.Model;

/// <summary>
/// 实体对象接口<br />
/// Entity marker interface
/// </summary>
public interface IEntity
{
}
