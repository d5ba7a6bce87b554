/*
 * Checks the System geometry types against NetTopologySuite: the WKB round trip with a leading
 * SRID, the implicit conversions, rejection of too few points, point ordering and emptiness, and
 * the centroid. Square holds the four corners of a 4x4 square without repeating the first point.
 */
using NetTopologySuite.Geometries;

namespace VelraTro.Model.Tests;

public class GeometryTests
{
    static readonly System.Point[] Square = [new(0, 0), new(4, 0), new(4, 4), new(0, 4)];

    [Fact]
    public void Point_polygon_and_line_string_go_to_wkb_and_back()
    {
        var point = new System.Point(116.4, 39.9).AsBinary().ToGeometry<System.Point>();
        Assert.Equal((116.4, 39.9), (point.X, point.Y));

        var polygon = new System.Polygon(Square).AsBinary().ToGeometry<System.Polygon>();
        Assert.Equal(Square.Select(p => (p.X, p.Y)), polygon.Select(p => (p.X, p.Y)));

        var line = new System.LineString(Square).AsBinary().ToGeometry<System.LineString>();
        Assert.Equal(Square.Select(p => (p.X, p.Y)), line.Select(p => (p.X, p.Y)));

        // Asking for a type that is not a geometry gives null rather than an exception.
        Assert.Null(new System.Point(1, 2).AsBinary().ToGeometry<string>());
    }

    [Fact]
    public void Binary_starts_with_the_srid_and_matches_the_geometry_extension()
    {
        NetTopologySuite.Geometries.Point geoPoint = new System.Point(1, 2);
        byte[] binary = new System.Point(1, 2).AsBinary();

        // The first four bytes hold SRID 4326 as an Int32 read in machine byte order. The whole
        // array equals AsBinaryWithSrid, and the rest equals NetTopologySuite's plain WKB.
        Assert.Equal(4326, BitConverter.ToInt32(binary, 0));
        Assert.Equal(geoPoint.AsBinaryWithSrid(), binary);
        Assert.Equal(geoPoint.AsBinary(), binary[4..]);
    }

    [Fact]
    public void Implicit_conversions_close_the_polygon_and_keep_the_line()
    {
        NetTopologySuite.Geometries.Polygon polygon = new System.Polygon(Square);
        NetTopologySuite.Geometries.LineString line = new System.LineString(Square);
        System.Polygon? none = null;
        NetTopologySuite.Geometries.Polygon? noGeometry = none;

        // The polygon conversion closes the ring by repeating the first corner, so four points
        // give NumPoints 5 and area 4*4=16. The line stays open, so its length is 4+4+4=12.
        Assert.Equal(16, polygon.Area);
        Assert.Equal(5, polygon.NumPoints);
        Assert.Equal(12, line.Length);
        Assert.Null(noGeometry);
    }

    [Fact]
    public void Too_few_points_are_rejected()
    {
        // A polygon with no points throws ArgumentNullException. Two polygon points or one line
        // point throw ArgumentException. A two-point line, or a three-point line that repeats its
        // start, is too short for ToPolygon. A bare PointCollection cannot be written to WKB.
        Assert.Throws<ArgumentNullException>(() => new System.Polygon().ToGeoPolygon());
        Assert.Throws<ArgumentException>(() => new System.Polygon(Square[..2]).ToGeoPolygon());
        Assert.Throws<ArgumentException>(() => new System.LineString(Square[..1]).ToGeoLineString());
        Assert.Throws<ArgumentException>(() => new GeometryFactory().CreateLineString([new(0, 0), new(1, 1)]).ToPolygon());
        Assert.Throws<ArgumentException>(() => new GeometryFactory().CreateLineString([new(0, 0), new(1, 1), new(0, 0)]).ToPolygon());
        Assert.Throws<ArgumentException>(() => new System.PointCollection(Square).AsBinary());
    }

    [Fact]
    public void Points_compare_by_x_y_z_then_m()
    {
        // X is compared first, then Y, Z and M. A point with a Z sorts after the same point
        // without one.
        Assert.True(new System.Point(1, 2).CompareTo(new System.Point(1, 3)) < 0);
        Assert.True(new System.Point(1, 2, 1).CompareTo(new System.Point(1, 2)) > 0);
        Assert.True(new System.Point(1, 2, 1, 1).CompareTo(new System.Point(1, 2, 1, 2)) < 0);
        Assert.True(new System.Point(1, 2, 3).Equals(new System.Point(1, 2, 3)));
        Assert.False(new System.Point(1, 2).Equals(null));
        // Comparing with something that is not a point throws rather than returning an order.
        Assert.Throws<ArgumentException>(() => new System.Point(1, 2).CompareTo("POINT (1 2)"));
    }

    [Fact]
    public void Point_is_empty_only_at_the_origin_without_z_and_m()
    {
        // The origin counts as empty even when Z and M are NaN, and still does after a WKB round
        // trip. A Z of 5 makes it non-empty.
        Assert.True(new System.Point().IsEmpty());
        Assert.True(new System.Point(0, 0).AsBinary().ToGeometry<System.Point>().IsEmpty());
        Assert.True(new System.Point(0, 0, double.NaN, double.NaN).IsEmpty());
        Assert.False(new System.Point(0, 1).IsEmpty());
        Assert.False(new System.Point(0, 0, 5).IsEmpty());
    }

    [Fact]
    public void Centroid_is_the_mean_of_the_points()
    {
        // The centroid is the mean of the corners: x = (0+4+4+0)/4 = 2, and y likewise gives 2.
        var centroid = new System.PointCollection(Square).CalculateCentroid();

        Assert.Equal((2, 2), (centroid.X, centroid.Y));
        // An empty collection gives a null centroid.
        Assert.Null(new System.PointCollection().CalculateCentroid());
    }
}
