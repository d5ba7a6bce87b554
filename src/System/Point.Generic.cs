using System.Text.Json.Serialization;

namespace System;

[Serializable]
public abstract class Point<TValue> : IComparable, IComparable<Point<TValue>>, IEquatable<Point<TValue>>
    where TValue : struct, IComparable, IComparable<TValue>, IEquatable<TValue>
{
    /// <summary>
    /// <para>Initializes a new instance of the <see cref="Point{TCoordinate}"/> class.</para>
    /// </summary>
    /// <param name="x"><para>An object that represents coordinate (x).</para></param>
    /// <param name="y"><para>An object that represents coordinate (y).</para></param>
    /// <param name="z"><para>An object that represents coordinate (z). Can be null.</para></param>
    /// <param name="m"><para>An object that represents coordinate (m). Can be null.</para></param>
    public Point(TValue x, TValue y, TValue? z = default(TValue?), TValue? m = default(TValue?))
    {
        this.X = x;
        this.Y = y;
        this.Z = z;
        this.M = m;
    }

    /// <summary>
    /// <para>Initializes a new instance of the <see cref="Point{TCoordinate}"/> class.</para>
    /// </summary>
    public Point() : this(default(TValue), default(TValue), default(TValue?), default(TValue?))
    {
    }

    /// <summary>
    /// 坐标
    /// </summary>
    public virtual TValue X { get; set; }

    /// <summary>
    /// 坐标
    /// </summary>
    public virtual TValue Y { get; set; }

    /// <summary>
    /// 坐标
    /// </summary>
    [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual TValue? Z { get; set; }

    /// <summary>
    /// 坐标
    /// </summary>
    [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public virtual TValue? M { get; set; }

    /// <summary>
    ///Determines whether the specified geometry is empty.
    /// </summary>
    public abstract bool IsEmpty();

    /// <returns>
    ///A value indicating the relationship between the two coordinates.
    ///</returns>
    /// <param name="obj">
    ///An <see cref="T:System.Object"/> to compare to this instance.
    ///</param>
    public virtual int CompareTo(object obj)
    {
        if (obj == null) throw new ArgumentNullException("obj");

        var p = obj as Point<TValue>;
        if (p == null) { throw new ArgumentException($"无效的类型：'{obj.GetType()}'", "obj"); }

        return CompareTo(p);
    }

    /// <returns>
    ///A value indicating the relationship between the two coordinates.
    ///</returns>
    /// <param name="other">
    ///An <see cref="T:System.Object"/> to compare to this instance.
    ///</param>
    public virtual int CompareTo(Point<TValue> other)
    {
        if (other == null) return 1;

        // 比较 X
        var result = this.X.CompareTo(other.X);
        if (result != 0) return result;

        // 比较 Y
        result = this.Y.CompareTo(other.Y);
        if (result != 0) return result;

        // 比较 Z
        if (this.Z == null && other.Z == null) result = 0;
        else if (this.Z == null) result = -1;
        else if (other.Z == null) result = 1;
        else result = this.Z.Value.CompareTo(other.Z);
        if (result != 0) return result;

        // 比较 M
        if (this.M == null && other.M == null) return 0;

        if (this.M == null) return -1;

        if (other.M == null) return 1;

        return this.M.Value.CompareTo(other.M);
    }

    /// <returns>
    ///true if the specified coordinates are equal; otherwise, false.
    ///</returns>
    /// <param name="other">
    ///An <see cref="T:System.Object"/> to compare to this instance.
    ///</param>
    public virtual bool Equals(Point<TValue> other)
    {
        return other != null && CompareTo(other) == 0;
    }
}
