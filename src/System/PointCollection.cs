using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace System;

[DefaultMember("Item")]
public class PointCollection : List<Point>, IGeometry, VelraTro.Model.IEntity
{
    /// <summary>
    /// 默认构造函数
    /// </summary>
    public PointCollection() { }

    /// <summary>
    /// 构造一个指定初始容量的 PointCollection 对象
    /// </summary>
    /// <param name="capacity">初始容量</param>
    public PointCollection(int capacity) : base(capacity) { }

    /// <summary>
    /// 构造一个包含指定坐标点的 PointCollection 对象
    /// </summary>
    /// <param name="points">构造对象的坐标</param>
    public PointCollection(IEnumerable<Point> points) : base(points) { }

    /// <summary>
    /// 计算点位集合的重心
    /// </summary>
    /// <returns></returns>
    public Point CalculateCentroid()
    {
        if (this.Count == 0) { return null; }

        double x = 0, y = 0;
        foreach (var item in this)
        {
            x += item.X;
            y += item.Y;
        }
        return new Point(x / this.Count, y / this.Count);
    }

    /// <summary>
    /// Gets the text representation of this collection, including the number of points.
    /// </summary>
    public override string ToString()
    {
        return $"POINT COLLECTION ({this.Count} points)";
    }
}
