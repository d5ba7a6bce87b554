using System.Text.Json;
using System.Text.Json.Serialization;

namespace System;

public class LineString : PointCollection, IGeometry, VelraTro.Model.IEntity
{
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public LineString() : base() { }

    /// <summary>
    /// 构造一个指定初始容量的 LineString 对象
    /// </summary>
    /// <param name="capacity">初始容量</param>
    public LineString(int capacity) : base(capacity) { }

    /// <summary>
    /// 构造一个包含指定坐标点的 LineString 对象
    /// </summary>
    /// <param name="points">构造对象的坐标</param>
    public LineString(IEnumerable<Point> points) : base(points) { }

    /// <summary>
    /// 隐式转换
    /// </summary>
    /// <param name="lineString">本对象</param>
    public static implicit operator NetTopologySuite.Geometries.LineString(LineString lineString)
    {
        if (lineString == null) { return null; }
        return lineString.ToGeoLineString();
    }
}
