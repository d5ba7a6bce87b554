/*
 * Converts the program's own point, polygon and line types into NetTopologySuite geometries. It
 * also packs them into a layout of a 4-byte little-endian SRID followed by WKB, and unpacks that
 * layout again. All geometries are created by one shared factory, so the SRID that AsBinary writes
 * is the factory's. AsBinary picks the conversion by runtime type. ToGeometry<T> picks the reader
 * cast by T and returns default for any other T.
 */
using VelraTro.Model;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;

namespace System
{
    public static class PointExtentions
    {
        /// <summary>
        /// Uses default floating precision and SRID 4326. Every geometry this factory creates
        /// carries that SRID, which becomes the first four bytes of AsBinary's output.
        /// </summary>
        internal static readonly GeometryFactory factory = new GeometryFactory(new PrecisionModel(), 4326);

        /// <summary>
        /// 将单个点转换为 Point 对象。
        /// </summary>
        /// <param name="point">单个点。</param>
        /// <exception cref="ArgumentNullException">point 不能为 null。</exception>
        public static NetTopologySuite.Geometries.Point ToGeoPoint(this global::System.Point point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point), "Point cannot be null.");
            }

            // A missing Z or M becomes NaN, the coordinate's marker for an absent ordinate.
            var coordinate = new CoordinateZM(point.X, point.Y, point.Z.HasValue ? point.Z.Value : double.NaN, point.M.HasValue ? point.M.Value : double.NaN);

            return factory.CreatePoint(coordinate);
        }


        /// <summary>
        /// 将坐标点集合转换为 Polygon 对象。
        /// </summary>
        /// <param name="fences">坐标点集合。</param>
        /// <exception cref="ArgumentNullException">fences 不能为 null 或 empty。</exception>
        public static NetTopologySuite.Geometries.Polygon ToGeoPolygon(this IEnumerable<global::System.Point> fences)
        {
            // HasVal counts only non-null elements, so a sequence of nothing but nulls is rejected
            // here as well.
            if (!fences.HasVal())
            {
                throw new ArgumentNullException(nameof(fences), "Fences cannot be null or empty.");
            }

            var coordinates = fences.Select(p => new CoordinateZM(p.X, p.Y, p.Z.HasValue ? p.Z.Value : double.NaN, p.M.HasValue ? p.M.Value : double.NaN)).ToArray();
            var first = coordinates.First();
            var last = coordinates.Last();
            // A polygon ring must close, so the first coordinate is appended when it differs from
            // the last: a triangle A, B, C becomes A, B, C, A.
            if (!first.Equals(last))
            {
                coordinates = [.. coordinates, first];
            }

            // The check runs after closing. A triangle passes with 4 coordinates, while two points
            // A, B become A, B, A and fail.
            if (coordinates.Length < 4)
            {
                throw new ArgumentException("Polygon must have at least 4 coordinates to form a closed shape.", nameof(fences));
            }

            // 使用所有的点来创建一个多边形
            return factory.CreatePolygon(coordinates);
        }


        /// <summary>
        /// 将坐标点列表转换为 LineString 对象。
        /// </summary>
        /// <param name="lines">坐标点列表。</param>
        /// <exception cref="ArgumentNullException">lines 不能为 null 或 empty。</exception>
        public static NetTopologySuite.Geometries.LineString ToGeoLineString(this IEnumerable<global::System.Point> lines)
        {
            if (!lines.HasVal())
            {
                throw new ArgumentNullException(nameof(lines), "Lines cannot be null or empty.");
            }

            // lines is enumerated three times, by HasVal, Count and Select, so a lazily produced
            // sequence runs its source each time.
            if (lines.Count() < 2)
            {
                throw new ArgumentException("At least two points are required to form a line.", nameof(lines));
            }

            var coordinates = lines.Select(p => new CoordinateZM(p.X, p.Y, p.Z.HasValue ? p.Z.Value : double.NaN, p.M.HasValue ? p.M.Value : double.NaN)).ToArray();

            return factory.CreateLineString(coordinates);
        }


        /// <summary>
        /// 扩展方法：将Geometry转换为二进制数据 (WKB)
        /// </summary>
        /// <typeparam name="TGeometry">几何类型 (Point, Polygon, LineString)</typeparam>
        /// <param name="geometry">几何对象</param>
        /// <returns>包含 SRID 和 WKB 的二进制数据</returns>
        public static byte[] AsBinary<TGeometry>(this TGeometry geometry) where TGeometry : IGeometry
        {
            // The switch tests the runtime type, so any other IGeometry implementation throws.
            NetTopologySuite.Geometries.Geometry geo = geometry switch
            {
                global::System.Point point => point.ToGeoPoint(),
                global::System.Polygon areas => areas.ToGeoPolygon(),
                global::System.LineString paths => paths.ToGeoLineString(),
                _ => throw new ArgumentException("Unsupported geometry type"),
            };

            byte[] wkbBytes = geo.AsBinary();

            byte[] geomBytes = new byte[4 + wkbBytes.Length];
            // Bytes 0 to 3 hold the SRID in little-endian order on any platform, followed by the
            // WKB, for a total length of 4 plus the WKB length.
            BinaryPrimitives.WriteInt32LittleEndian(geomBytes.AsSpan(0, 4), geo.SRID);
            Buffer.BlockCopy(wkbBytes, 0, geomBytes, 4, wkbBytes.Length);

            return geomBytes;
        }

        /// <summary>
        /// 扩展方法：将二进制数据 (WKB) 转换为Geometry
        /// </summary>
        /// <typeparam name="T">几何类型 (Point, Polygon, LineString)</typeparam>
        /// <param name="bytes">包含 SRID 和 WKB 的二进制数据</param>
        /// <returns>几何对象</returns>
        public static T ToGeometry<T>(this byte[] bytes)
        {
            // Reads the same layout AsBinary writes. Input shorter than 4 bytes makes the slice
            // throw ArgumentOutOfRangeException.
            var srid = BinaryPrimitives.ReadInt32LittleEndian(bytes.AsSpan(0, 4));
            var wkbBytes = bytes.AsSpan(4).ToArray();

            var reader = new WKBReader();

            if (typeof(T) == typeof(global::System.Point))
            {
                // The cast throws InvalidCastException if the WKB holds a different geometry type
                // than T asks for.
                var geometry = (NetTopologySuite.Geometries.Point)reader.Read(wkbBytes);
                geometry.SRID = srid;
                return (T)(object)geometry.ToPoint();
            }
            else if (typeof(T) == typeof(global::System.Polygon))
            {
                var geometry = (NetTopologySuite.Geometries.Polygon)reader.Read(wkbBytes);
                geometry.SRID = srid;
                return (T)(object)geometry.ToPolygon();
            }
            else if (typeof(T) == typeof(global::System.LineString))
            {
                var geometry = (NetTopologySuite.Geometries.LineString)reader.Read(wkbBytes);
                geometry.SRID = srid;

                return (T)(object)geometry.ToLineString();
            }
            else
            {
                // For any other T, the WKB is never parsed and default is returned.
                return default;
            }
        }
    }
}
