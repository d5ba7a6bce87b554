using System.Text.Json;
using System.Text.Json.Serialization;

namespace System;

public class Polygon : PointCollection, IGeometry, VelraTro.Model.IEntity
{
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public Polygon() : base() { }

    /// <summary>
    /// 构造一个指定初始容量的 Polygon 对象
    /// </summary>
    /// <param name="capacity">初始容量</param>
    public Polygon(int capacity) : base(capacity) { }

    /// <summary>
    /// 构造一个包含指定坐标点的 Polygon 对象
    /// </summary>
    /// <param name="points">构造对象的坐标</param>
    public Polygon(IEnumerable<Point> points) : base(points) { }

    /// <summary>
    /// 隐式转换
    /// </summary>
    /// <param name="polygon">本对象</param>
    public static implicit operator NetTopologySuite.Geometries.Polygon(Polygon polygon)
    {
        if (polygon == null) { return null; }
        return polygon.ToGeoPolygon();
    }
}
