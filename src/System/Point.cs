using NetTopologySuite.Geometries;

namespace System;

/// <summary>
/// 点的扩展对象
/// </summary>
public class Point : Point<double>, IGeometry, VelraTro.Model.IEntity
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public Point() : base(0D, 0D) { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public Point(double x, double y) : base(x, y) { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public Point(double x, double y, double z) : base(x, y, z: z) { }

    /// <summary>
    /// 构造函数
    /// </summary>
    public Point(double x, double y, double z, double m) : base(x, y, z: z, m: m) { }


    /// <summary>
    /// 是否空对象
    /// </summary>
    public override bool IsEmpty()
    {
        if (this.X == 0 && this.Y == 0)
            if (double.IsNaN(this.Z ?? double.NaN) && double.IsNaN(this.M ?? double.NaN)) { return true; }
        return false;
    }

    /// <summary>
    /// 隐式转换
    /// </summary>
    /// <param name="point"></param>
    public static implicit operator NetTopologySuite.Geometries.Point(Point point)
    {
        if (point == null) { return null; }
        return point.ToGeoPoint();
    }
}
