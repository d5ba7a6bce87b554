namespace System;

/// <summary>
/// 几何对象接口<br />
/// Geometry marker interface
/// </summary>
public interface IGeometry
{
}
