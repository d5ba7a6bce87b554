namespace System;

/// <summary>
/// 序列号特性<br />
/// Serial Attribute
/// </summary>
/// <remarks>
/// 1. 默认的序列字符固定为6位<br />
/// 2. 序列号前缀没有长度限制，建议根据业务分类，使用 2 - 4 长度的字母前缀<br />
/// 3. 时间格式默认为yyMMdd，如果要使用默认的时间格式，时间部分给0<br />
/// .<br />
/// 1. The default length of the sequence character is 6 <br />
/// 2. There is no length limit for the serial number prefix. It is recommended to classify according to business, using 2-4 letter prefixes.<br />
/// 3. The default time format is yyMMdd. If you want to use the default time format, set the time part to 0.
/// </remarks>
[AttributeUsage(AttributeTargets.Property)]
public class SerialAttribute : IgnoreUpdateAttribute
{
    /// <summary>
    /// 序列号前缀<br />
    /// Serial Prefix
    /// </summary>
    public virtual string Prefix { get; private set; }

    /// <summary>
    /// 序列号时间部分取值范围<br />
    /// Serial Time Part Length
    /// </summary>
    public virtual int TimeSpanPartLength { get; private set; } = 6;

    /// <summary>
    /// 序列号数字部分取值范围<br />
    /// Serial Number Part Length
    /// </summary>
    public virtual int SerialPartLength { get; private set; } = 6;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="prefix">序列号前缀</param>
    /// <param name="timeSpanPartLength">含义：时间部分的数字长度，最大长度9</param>
    /// <param name="serialPartLength">含义：序列字符部分的数字长度，范围取值 4 - 9</param>
    public SerialAttribute(string prefix, int timeSpanPartLength, int serialPartLength)
    {
        Prefix = prefix;

        this.TimeSpanPartLength = timeSpanPartLength;
        SerialPartLength = serialPartLength;
    }
}

/// <summary>
/// 依赖字段序列号特性<br />
/// Depend field serial attribute
/// </summary>
/// <remarks>
/// 1. 默认的序列字符固定为6位<br />
/// 2. 序列号前缀没有长度限制，建议根据业务分类，使用 2 - 4 长度的字母前缀<br />
/// 3. 时间格式默认为yyMMdd，如果要使用默认的时间格式，时间部分给0<br />
/// 4. 依赖字段<br />
/// .<br />
/// 1. The default length of the sequence character is 6 <br />
/// 2. There is no length limit for the serial number prefix. It is recommended to classify according to business, using 2-4 letter prefixes.<br />
/// 3. The default time format is yyMMdd. If you want to use the default time format, set the time part to 0.<br />
/// 4. When depend on the field.
/// </remarks>
public class DependFieldSerialAttribute : SerialAttribute
{
    /// <summary>
    /// 依赖字段名称<br />
    /// Depend field name
    /// </summary>
    public virtual string FieldName { get; private set; }

    /// <summary>
    /// 依赖字段类型<br />
    /// Depend value of the type
    /// </summary>
    public virtual Type ValueType { get; private set; }

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="fieldName">依赖字段名称</param>
    /// <param name="valueType">依赖字段类型</param>
    /// <param name="otherPrefix">序列号前缀</param>
    /// <param name="timeSpanPartLength">含义：时间部分的数字长度，最大长度9</param>
    /// <param name="serialPartLength">含义：序列字符部分的数字长度，范围取值 4 - 9</param>
    public DependFieldSerialAttribute(string fieldName, Type valueType, string otherPrefix, int timeSpanPartLength, int serialPartLength)
        : base(otherPrefix, timeSpanPartLength, serialPartLength)
    {
        FieldName = fieldName;
        ValueType = valueType;
    }
}
