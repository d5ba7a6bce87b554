namespace System;

/// <summary>
/// 忽略数据表查询的属性<br />
/// Ignore the property of data table query
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class IgnoreSelectAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public IgnoreSelectAttribute()
    {
    }
}

/// <summary>
/// 忽略数据表插入值的属性<br />
/// Ignore the property of data table insert
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class IgnoreInsertAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public IgnoreInsertAttribute()
    {
    }
}

/// <summary>
/// 忽略更新数据表数据的属性<br />
/// Ignore the property of data table update
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class IgnoreUpdateAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public IgnoreUpdateAttribute()
    {
    }
}

/// <summary>
/// 指示类属性不映射到数据库字段的属性<br />
/// Specifies the property to be excluded when mapping between model properties and database fields.
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class NotMappedAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    public NotMappedAttribute()
    {
    }
}

/// <summary>
/// 数据表/视图的只读属性<br />
/// Whether the property of the data table/column is read-only
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class ReadOnlyAttribute : Attribute
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="isReadOnly">是否只读</param>
    public ReadOnlyAttribute(bool isReadOnly)
    {
        IsReadOnly = isReadOnly;
    }

    /// <summary>
    /// 只读<br />
    /// Is read-only?
    /// </summary>
    public bool IsReadOnly { get; private set; }
}
