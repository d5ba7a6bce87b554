using System.Buffers.Binary;

namespace NetTopologySuite.Geometries;

/// <summary>
/// Geometry 扩展方法<br />
/// Geometry extension methods
/// </summary>
/// <remarks>
/// 提供 Geometry 对象与 Point、Polygon、LineString 之间的转换功能
/// </remarks>
public static class GeometryExtentions
{
    /// <summary>
    /// 转换为点对象<br />
    /// Convert to <see cref="System.Point"/>
    /// </summary>
    /// <param name="geometry">要转换的 Geometry 对象<br />Geometry object to convert</param>
    /// <returns>转换后的 <see cref="System.Point"/> 对象<br />Converted <see cref="System.Point"/> object</returns>
    /// <exception cref="ArgumentNullException">
    /// 当输入的 Geometry 为空时抛出<br />
    /// Thrown when input Geometry is null
    /// </exception>
    public static System.Point ToPoint(this Geometry geometry)
    {
        if (geometry == null)
            throw new ArgumentNullException(nameof(geometry), "Geometry cannot be null.");

        return new System.Point(geometry.Coordinate.X, geometry.Coordinate.Y, geometry.Coordinate.Z, geometry.Coordinate.M);
    }

    /// <summary>
    /// 转换为多边形对象<br />
    /// Convert to <see cref="System.Polygon"/>
    /// </summary>
    /// <param name="geometry">要转换的 Geometry 对象<br />Geometry object to convert</param>
    /// <returns>转换后的 <see cref="System.Polygon"/> 对象<br />Converted <see cref="System.Polygon"/> object</returns>
    /// <exception cref="ArgumentNullException">
    /// 当输入的 Geometry 为空时抛出<br />
    /// Thrown when input Geometry is null
    /// </exception>
    /// <remarks>
    /// 用于将通用几何对象转换为多边形类型
    /// Used to convert generic geometry objects to Polygon type
    /// </remarks>
    public static System.Polygon ToPolygon(this Geometry geometry)
    {
        if (geometry == null)
            throw new ArgumentNullException(nameof(geometry), "Geometry cannot be null.");

        if (geometry.Coordinates.Length < 3)
            throw new ArgumentException("Geometry must have at least 3 coordinates to form a polygon.", nameof(geometry));

        List<System.Point> points = [.. geometry.Coordinates.Select(c => new System.Point(c.X, c.Y, c.Z, c.M))];

        if (geometry.Coordinates[0].Equals2D(geometry.Coordinates[^1]))
        {
            if (geometry.Coordinates.Length < 4)
                throw new ArgumentException("Geometry must have at least 4 coordinates to form a polygon.", nameof(geometry));

            points.RemoveAt(points.Count - 1);
        }

        System.Polygon polygon = new();
        foreach (System.Point p in points)
        {
            polygon.Add(p);
        }

        return polygon;
    }

    /// <summary>
    /// 转换为线字符串对象<br />
    /// Convert to <see cref="System.LineString"/>
    /// </summary>
    /// <param name="geometry">要转换的 Geometry 对象<br />Geometry object to convert</param>
    /// <returns>转换后的 <see cref="System.LineString"/> 对象<br />Converted <see cref="System.LineString"/> object</returns>
    /// <exception cref="ArgumentNullException">
    /// 当输入的 Geometry 为空时抛出<br />
    /// Thrown when input Geometry is null
    /// </exception>
    /// <remarks>
    /// 用于将通用几何对象转换为线字符串类型
    /// Used to convert generic geometry objects to LineString type
    /// </remarks>
    public static System.LineString ToLineString(this Geometry geometry)
    {
        if (geometry == null)
            throw new ArgumentNullException(nameof(geometry), "Geometry cannot be null.");

        System.LineString lineString = new();
        foreach (System.Point p in geometry.Coordinates.Select(c => new System.Point(c.X, c.Y, c.Z, c.M)))
        {
            lineString.Add(p);
        }

        return lineString;
    }

    /// <summary>
    /// 转换为带SRID的二进制数据<br />
    /// Convert to binary data with SRID
    /// </summary>
    /// <param name="geometry">要转换的 Geometry 对象<br />Geometry object to convert</param>
    /// <returns>用于SQL Server空间数据类型的二进制数据<br />Binary data for SQL Server spatial data type</returns>
    /// <remarks>
    /// <p>
    /// 转换后的二进制数据包含4字节的SRID信息，采用小端序（<see cref="BinaryPrimitives.WriteInt32LittleEndian(Span{byte}, int)"/>）存储<br />
    /// 输出格式：<c>[SRID(4 bytes)][WKB data]</c>
    /// </p>
    /// <p>
    /// The converted binary data contains 4-byte SRID information, stored in little endian format using <see cref="BinaryPrimitives.WriteInt32LittleEndian(Span{byte}, int)"/><br />
    /// Output format: <c>[SRID(4 bytes)][WKB data]</c>
    /// </p>
    /// </remarks>
    public static byte[] AsBinaryWithSrid(this Geometry geometry)
    {
        byte[] wkb = geometry.AsBinary();

        byte[] binary = new byte[4 + wkb.Length];

        BinaryPrimitives.WriteInt32LittleEndian(binary.AsSpan(0, 4), geometry.SRID);

        Buffer.BlockCopy(wkb, 0, binary, 4, wkb.Length);

        return binary;
    }
}
